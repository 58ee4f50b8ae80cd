using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Only one avatar image among both lists is active at a time; the active one defines the
/// selection.
/// </summary>
public class AvatarNavigation : MonoBehaviour {
	public List<GameObject> MaleImageList = new List<GameObject>();
	public List<GameObject> FemaleImageList = new List<GameObject>();

	public InputField nameText;
	private int currentIndex;
	private bool showMale = true;

	public static string selectedAvatar;

	// Use this for initialization
	void Start () {
		nameText.text = PlayerPrefs.GetString("name",string.Empty);
		LoadCurrentImage ();
	}

	public void SaveCurrentImage () {
		if (showMale) {
			// The saved value is the GameObject name, and LoadCurrentImage reads it as a gender
			// letter followed by an index.
			selectedAvatar = MaleImageList [currentIndex].gameObject.name;
		} else {
			selectedAvatar = FemaleImageList [currentIndex].gameObject.name;
		}
		PlayerPrefs.SetString ("playerAvatar", selectedAvatar);
	}

	private void LoadCurrentImage () {
		string str = PlayerPrefs.GetString ("playerAvatar", string.Empty);
		// An empty value, or one starting with "M", means male; anything else means female.
		showMale = str.Equals (string.Empty) || str [0].ToString ().Equals ("M");
		if (str.Equals (string.Empty)) {
			SetCurrentIndex (0);
		} else {
			// Example: "F3" gives female at index 3; a non-numeric suffix makes int.Parse throw.
			SetCurrentIndex (int.Parse (str.Substring(1)));
		}

		if (showMale)
			ShowMaleImage (currentIndex);
		else
			ShowFemaleImage (currentIndex);
	}

	// When user click next to display the next picture
	public void Next()
	{
		// show male avatar
		if (showMale) {
			for (int i = 0; i < MaleImageList.Count; i++) {
				if (MaleImageList [i].activeInHierarchy) {
					SetCurrentIndex (i);
				}
			}
			MaleImageList [currentIndex].SetActive (false);

			// Wraps from the last image back to the first.
			if (currentIndex == MaleImageList.Count - 1) {
				currentIndex = 0;
			} else {
				currentIndex++;
			}

			MaleImageList [currentIndex].SetActive (true);
		}

		// show female avatar 
		else {
			for (int i = 0; i < FemaleImageList.Count; i++) {
				if (FemaleImageList [i].activeInHierarchy) {
					SetCurrentIndex (i);
				}
			}
			FemaleImageList [currentIndex].SetActive (false);

			if (currentIndex == FemaleImageList.Count - 1) {
				currentIndex = 0;
			} else {
				currentIndex++;
			}

			FemaleImageList [currentIndex].SetActive (true);
		}
	}

	public void Previous()
	{
		// show male avatar
		if (showMale) {
			for (int i = 0; i < MaleImageList.Count; i++) {
				if (MaleImageList [i].activeInHierarchy) {
					SetCurrentIndex (i);
				}
			}
			Debug.Log ("Current Index " + currentIndex);
			MaleImageList [currentIndex].SetActive (false);

			// Wraps from the first image to the last.
			if (currentIndex == 0) {
				currentIndex = MaleImageList.Count - 1;
			} else {
				currentIndex--;
			}

			MaleImageList [currentIndex].SetActive (true);
		}

			// show female avatar 
		else {
			for (int i = 0; i < FemaleImageList.Count; i++) {
				if (FemaleImageList [i].activeInHierarchy) {
					SetCurrentIndex (i);
				}
			}
			Debug.Log ("Current Index " + currentIndex);
			FemaleImageList [currentIndex].SetActive (false);

			if (currentIndex == 0) {
				currentIndex = FemaleImageList.Count - 1;
			} else {
				currentIndex--;
			}

			FemaleImageList [currentIndex].SetActive (true);
		}
	}

	/// <summary>
	/// Show male avatar for first load
	/// </summary>
	public void ShowMaleImage () {
		showMale = true;
		currentIndex = 0;	// show the first avatar

		// disable female avatar list
		for (int i = 0; i < FemaleImageList.Count; i++) {
			FemaleImageList [i].SetActive (false);
		}

		// enable male avatar list
		// as well as disable the rest
		for (int i = 0; i < MaleImageList.Count; i++) {
			if (i == 0) {
				MaleImageList [i].SetActive (true);
			} else {
				MaleImageList [i].SetActive (false);
			}
		}
	}

	private void ShowMaleImage (int index) {
		// disable female avatar list
		for (int i = 0; i < FemaleImageList.Count; i++) {
			FemaleImageList [i].SetActive (false);
		}

		// enable male avatar list
		// as well as disable the rest
		for (int i = 0; i < MaleImageList.Count; i++) {
			if (i == index) {
				MaleImageList [i].SetActive (true);
			} else {
				MaleImageList [i].SetActive (false);
			}
		}
	}

	public void ShowFemaleImage () {
		showMale = false;
		currentIndex = 0;	// show the first avatar

		// disable male avatar list
		for (int i = 0; i < MaleImageList.Count; i++) {
			MaleImageList [i].SetActive (false);
		}

		// enable female avatar list
		// as well as disable the rest
		for (int i = 0; i < FemaleImageList.Count; i++) {
			if (i == 0) {
				FemaleImageList [i].SetActive (true);
			} else {
				FemaleImageList [i].SetActive (false);
			}
		}
	}

	private void ShowFemaleImage (int index) {
		// disable male avatar list
		for (int i = 0; i < MaleImageList.Count; i++) {
			MaleImageList [i].SetActive (false);
		}

		// enable female avatar list
		// as well as disable the rest
		for (int i = 0; i < FemaleImageList.Count; i++) {
			if (i == index) {
				FemaleImageList [i].SetActive (true);
			} else {
				FemaleImageList [i].SetActive (false);
			}
		}
	}

	/// <summary>
	/// Saves the name and avatar before changing scene so the next scene can read them.
	/// </summary>
	public void LoadCategoryScene () {
		SaveName ();
		SaveCurrentImage ();
		Load.Instance().CheckLoadScene("CheckScene");
	}

	private void SaveName()
	{
		nameselect.player1_name = nameText.text;
		PlayerPrefs.SetString("name", nameText.text);
	}

	private void SetCurrentIndex (int index) {
		currentIndex = index;
	}
}
