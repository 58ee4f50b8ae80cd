/*
 * Fills this object's Text once at Start with a localized message chosen by the action string: the
 * current player's name with the score lost, or the answer word from createTiles. Language flags
 * are tested in the order English, German, Indonesian, and the last branch is used when none is
 * set.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIText : MonoBehaviour {

    public string action = "";
    public CreateTiles createTiles;

    // Use this for initialization
    void Start() {
        // Any other action value leaves the text unchanged.
        switch (action) {

            case "name":
                if (Global._EN) {
                    // The n0 format adds group separators and drops decimals, e.g. 12500 becomes
                    // "12,500" under a culture that uses commas.
                    GetComponent<Text>().text = Player.allPlayersName[Player.currentPlayer].text.ToUpper() + " SOLVE THE QUESTION. YOU LOST " + Category.loseScore.ToString("n0");
                } else if (Global._DE) {
                    GetComponent<Text>().text = Player.allPlayersName[Player.currentPlayer].text.ToUpper() + " lösen Sie die Frage. du hast verloren " + Category.loseScore.ToString("n0");
                } else if (Global._IN) {
                    GetComponent<Text>().text = Player.allPlayersName[Player.currentPlayer].text.ToUpper() + " SELESAIKAN PERTANYAAN. KAMU KALAH " + Category.loseScore.ToString("n0");
                } else {
                    GetComponent<Text>().text = Player.allPlayersName[Player.currentPlayer].text.ToUpper() + " TELAH LENGKAPKAN KUIZ INI. ANDA TELAH HILANG " + Category.loseScore.ToString("n0");
                }
                break;

            case "ans":
                if (Global._EN) {
                    // createTiles must be assigned for this action.
                    GetComponent<Text>().text = "Answer: " + createTiles.OriWordToSolve;
                }
                else if (Global._DE) {
                    GetComponent<Text>().text = "Antwort: " + createTiles.OriWordToSolve;
                }
                else if (Global._IN) {
                    GetComponent<Text>().text = "Jawaban: " + createTiles.OriWordToSolve;
                }
                else {
                    GetComponent<Text>().text = "Jawapan: " + createTiles.OriWordToSolve;
                }
                
                break;
        }
    }
}
