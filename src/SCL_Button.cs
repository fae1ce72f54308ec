/*
 * Holds a level number set by SetIndex, which also writes it to the label; TurnOnStars shows the
 * stars object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SCL_Button : MonoBehaviour {
    public int levelAttached;

    public Text label;
    public GameObject stars;

    public void SetIndex(int index) {
        levelAttached = index;
        label.text = index.ToString();
    }

    public void TurnOnStars() {
        stars.active = true;
    }
}
