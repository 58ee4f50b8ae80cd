/*
 * Sets the matching Global flag on Awake from the first inspector language flag set, checked
 * Malay, German, then Indonesian; English otherwise.
 */
using UnityEngine;

public class ChooseLanguage : MonoBehaviour {


	public bool Language_BM;
	public bool Language_EN;
	public bool Language_DE;
	public bool Language_IN;

	void Awake()
	{
		if(Language_BM){  	
			Global._BM = true;
			Debug.Log("Malay");
		}else if(Language_DE){
			Global._DE = true;
			Debug.Log("German");
		}else if(Language_IN){
			Global._IN = true;
			Debug.Log("Indonesia");
		}else{  	
			Global._EN = true;
			Debug.Log("English");
		}
	}
}
