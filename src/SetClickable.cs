/*
 * Static helpers that find a scene object by name and toggle its Collider2D, tinting its sprite
 * white when clickable or grey and half-transparent when not.
 */
using UnityEngine;

public class SetClickable : MonoBehaviour {

	public static Color disabled_color = new Color(0.4f, 0.4f, 0.4f, 0.5f);
	
	public static void Enable (string ObjectName){
		GameObject obj = GameObject.Find(ObjectName);
		obj.GetComponent<Collider2D> ().enabled = true;
		obj.GetComponent<SpriteRenderer> ().color = Color.white;
	}
	
	public static void Disable (string ObjectName){
		GameObject obj = GameObject.Find(ObjectName);
		obj.GetComponent<Collider2D> ().enabled = false;
		obj.GetComponent<SpriteRenderer> ().color = disabled_color;
	}
}
