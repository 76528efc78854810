/*
 * Adds itself to the knife manager's label list in Start, which needs that manager's Awake to have
 * run first. SetLabel sets its text and, with isInvoke, clears it three seconds later.
 */
using UnityEngine;

public class ShapeLabel : MonoBehaviour {
    public ShapeKnifeManager.ShapeState state_;

    private UILabel label_;

    [SerializeField] private bool isInvoke;

	// Use this for initialization
	void Start () {
        label_ = GetComponent<UILabel>();
        ShapeKnifeManager.instance.s_labels_.Add(this);
	}

    public void SetLabel(string str) {
        label_.text = str;
        if (isInvoke) {
            Invoke("FalseLabel", 3f);
        }
    }

    private void FalseLabel() {
        label_.text = string.Empty;
    }
}
