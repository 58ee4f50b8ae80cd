using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays out a random phrase of the chosen category: one hidden block and one answer slot per letter,
/// in phrase order. The statics are read by every game script and emptied by ResetVariable.
/// </summary>
public class CreateTiles : MonoBehaviour {

	public static string word_to_solve = string.Empty;
	public static int wordLength;
	public static List<string> word_con = new List<string>();
	public static List<string> word_vol = new List<string>();
	public static List<GameObject> spawnedBlock = new List<GameObject>();
	public static List<GameObject> spawnedText = new List<GameObject>();

	public string OriWordToSolve;

	private const int rowLength = 12;

	void Awake () {
		List<string> phrases = new List<string>();
		foreach (string line in Resources.Load<TextAsset>("Phrases").text.Split('\n')) {
			if (line.StartsWith(Category.category + ":")) {
				phrases.Add(line.Substring(Category.category.Length + 1).Trim());
			}
		}
		OriWordToSolve = phrases[Random.Range(0, phrases.Count)];
		word_to_solve = OriWordToSolve.Replace(" ", "");
		wordLength = word_to_solve.Length;
		Debug.Log("Word to solve " + word_to_solve);
		GameObject.Find("CategoryName").GetComponent<TextMesh>().text = Category.category;

		int row = 0;
		int column = 0;
		foreach (string word in OriWordToSolve.Split(' ')) {
			// A word that does not fit on the row starts the next one.
			if (column > 0 && column + word.Length > rowLength) {
				row++;
				column = 0;
			}
			foreach (char letter in word) {
				string lower = letter.ToString().ToLower();
				List<string> letters = (lower == "a" || lower == "e" || lower == "i" || lower == "o" || lower == "u") ? word_vol : word_con;
				if (!letters.Contains(lower)) {
					letters.Add(lower);
				}

				// Hidden blocks face away (rotation y is 1) until iTween turns them half round.
				GameObject block = new GameObject(letter.ToString());
				block.tag = lower + "_tile";
				block.transform.position = new Vector3(-6f + column, 2.5f - row * 1.2f, 0f);
				block.transform.rotation = new Quaternion(0f, 1f, 0f, 0f);
				spawnedBlock.Add(block);

				GameObject slot = new GameObject("Slot" + spawnedText.Count);
				slot.AddComponent<TextMesh>();
				slot.transform.position = new Vector3(block.transform.position.x, block.transform.position.y, -1f);
				spawnedText.Add(slot);
				column++;
			}
			column++;
		}
	}

	// Reset variables for the next question
	public static void ResetVariable () {
		word_to_solve = string.Empty;
		wordLength = 0;
		word_con = new List<string>();
		word_vol = new List<string>();
		spawnedBlock = new List<GameObject>();
		spawnedText = new List<GameObject>();
	}
}
