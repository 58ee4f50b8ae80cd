/*
 * Tweens a value from 0 to 0.92 over two seconds with iTween, which calls changeMotionBlur by name
 * on each update to log and display it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;

public class tempprary : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Hashtable a = iTween.Hash("from", 0, "to", 0.92f, "time", 2f, "onupdate", "changeMotionBlur");
        iTween.ValueTo(gameObject, a);
    }

    void changeMotionBlur(float newValue)
    {
        print(newValue);
        GetComponent<Text>().text = newValue.ToString();
    }
}
