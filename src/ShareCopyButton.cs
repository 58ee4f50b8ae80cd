/*
 * Feeds FbSetup's winningString from txt when copying, or from the input field after editing;
 * enabling clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShareCopyButton : MonoBehaviour {

	public Text txt;
	public InputField txtInput;

	void OnEnable(){
		txtInput.text = string.Empty;
	}

	public void copyText(){
		txtInput.text = txt.text;
		FbSetup.Instance ().winningString = txt.text;
	}

	public void completeEdit(){
		FbSetup.Instance ().winningString = txtInput.text;
	}
}
