/*
 * Counts down a quiz timer from timeGiven seconds and shows the remaining whole seconds in this
 * object's Text. At ten seconds or fewer it turns the text red and flips timerImage in two iTween
 * steps, and ResetImage undoes this. Timing values are static so other scripts can read them, and
 * Wheel pauses and resumes the countdown through SetPauseTimer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

    public float bbar_height = 0.3f;
    public float bbar_maxwidth;

    private GameObject black_bar;
    private GameObject timerBar;
    public bool timePause;

    public static float timeLeft;
    public static float timeGiven = 30f;
    public static bool timerEnabled;
    public GameObject timerImage;
    public Sprite redImage;
    public Sprite greenImage;
    GameObject timerIcon;
    private Text timerText;

    /// <summary>
    /// Keeps the first Timer that wakes; later instances do not replace it.
    /// </summary>
    private void Awake() {
        if (_timer == null) {
            _timer = this;
        }
    }

    private static Timer _timer;

    // Use this for initialization
    void Start() {
        timerText = GetComponent<Text>();
        // Shows the raw value, e.g. "30", until the first Update formats it.
        timerText.text = "" + timeGiven;
        timerEnabled = true;
        timeLeft = timeGiven;
    }

    public static Timer Instance() {
        return _timer;
    }

    private void RotateTime(string type) {
        if (type.Equals("red")) {
            gameObject.GetComponent<Text>().color = Color.red;
        }
        // First half of the flip: rotates to 90 degrees, edge-on, then calls TimerRotateComplete
        // with the same type.
        iTween.RotateTo(timerImage, iTween.Hash("time", 0.7f, "easetype", "easeInOutCubic", "rotation", new Vector3(90, 0, 0), "oncomplete", "TimerRotateComplete", "oncompleteparams", type, "onCompleteTarget", this.gameObject));
        // Marks the flip as started so Update does not restart it every frame below ten seconds.
        isRotate = true;
    }

    public void TimerRotateComplete(string type) {
        if (type.Equals("red")) {
            // The sprite changes while the image is edge-on, so the swap is hidden before it turns
            // on to 180 degrees.
            timerImage.GetComponent<Image>().sprite = redImage;
        }
        iTween.RotateTo(timerImage, iTween.Hash("time", 0.7f, "easetype", "easeInOutCubic", "rotation", new Vector3(180, 0, 0)));
    }

    public void ResetImage() {
        timerImage.GetComponent<Image>().sprite = greenImage;
        timerImage.transform.rotation = Quaternion.identity;
        isRotate = false;
        gameObject.GetComponent<Text>().color = Color.black;
    }

    bool isRotate;

    // Update is called once per frame
    void Update() {
        if (timePause) {
            return;
        }
        timeLeft -= Time.deltaTime;

        // At zero the count is clamped and the image reset every frame, while the text keeps its
        // last value.
        if (timeLeft <= 0) {
            timeLeft = 0;

            ResetImage();

        } else if (timeLeft <= 10) {
            if (!isRotate) {
                RotateTime("red");
            }
            // Pads one digit: 9.7 seconds casts to 9 and shows "00 : 09".
            timerText.text = "00 : 0" + (int)timeLeft;
        } else {
            timerText.text = "00 : " + (int)timeLeft;
        }
    }
    public void SetPauseTimer(bool b) {
        timePause = b;
    }
}
