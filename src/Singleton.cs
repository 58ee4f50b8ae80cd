/*
 * Keeps one instance across scene loads: later copies destroy their whole GameObject in Awake, and
 * the first survives.
 */
using UnityEngine;

public class Singleton : MonoBehaviour {

    private static Singleton instance = null;

    public static Singleton Instance {
        get { return instance; }
    }

    private void Awake() {
        if (instance != null && instance != this) {
            Destroy(this.gameObject);
            return;
        } else {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }
}
