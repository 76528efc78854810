/*
 * Holds the last-awakened instance and sets every listed button's enabled flag together, locking
 * them during a timed round.
 */
using UnityEngine;

public class ShapeBtnManager : MonoBehaviour {
    public static ShapeBtnManager instance;

    [SerializeField] private UIButton[] btns_;

	private void Awake() {
        instance = this;
    }

    public void SetBtnState(bool isShow) {
        for (int i = 0; i < btns_.Length; ++i) {
            btns_[i].isEnabled = isShow;
        }
    }
}
