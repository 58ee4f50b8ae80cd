/*
 * On Awake, replaces this object's Image sprite with the Indonesia sprite when Global._IN is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteSetting : MonoBehaviour {
    public Sprite Indonesia;
    Image image;

    // Use this for initialization
    void Awake () {
        image = gameObject.GetComponent<Image>();
        if (Global._IN) {
            image.sprite = Indonesia;
        }
    }
}
