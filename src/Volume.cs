/*
 * Toggles all game audio through AudioListener.volume and swaps this button's sprite, loaded from
 * Resources, to match.
 */
using UnityEngine;
using UnityEngine.UI;
public class Volume : MonoBehaviour {
    /// <summary>
    /// Assumes audio starts on; each instance tracks its own state.
    /// </summary>
    bool volume = true;

    private static string imagePath = "Volume/";

    public void Click() {
        if (volume) {
            AudioListener.volume = 0;
            GetComponent<Image>().sprite = (Resources.Load(imagePath + "0", typeof(Sprite))) as Sprite;
            volume = false;
        } else {
            AudioListener.volume = 1;
            gameObject.GetComponent<Image>().sprite = (Resources.Load(imagePath + "1", typeof(Sprite))) as Sprite;
            volume = true;
        }
    }
}
