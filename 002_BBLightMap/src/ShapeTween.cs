/*
 * Adds itself to the knife manager's tween list in Start. SetTween plays its position tween, and
 * its scale tween if one is set, forward for true or in reverse for false.
 */
using UnityEngine;

public class ShapeTween : MonoBehaviour {
    public ShapeKnifeManager.ShapeState state_;
    private TweenPosition tpos_;

    [SerializeField] private TweenScale tScale_;

	// Use this for initialization
	void Start () {
        ShapeKnifeManager.instance.tweens_.Add(this);
        tpos_ = GetComponent<TweenPosition>();
    }

    public void SetTween(bool isTrue) {
        if (isTrue) {
            tpos_.PlayForward();
            if (tScale_ != null) {
                tScale_.PlayForward();
            }
        } else {
            tpos_.PlayReverse();
            if (tScale_ != null) {
                tScale_.PlayReverse();
            }
        }
    }
}
