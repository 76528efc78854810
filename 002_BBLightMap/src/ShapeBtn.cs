/*
 * Routes an NGUI button click to the knife manager according to the serialized state. Tween
 * buttons play or reverse the tweens tagged with that state; other buttons start the timed round,
 * reveal the result, or return to the UI_M3 scene.
 */
using UnityEngine;
using BBCommon;

public class ShapeBtn : MonoBehaviour {
    [SerializeField] private ShapeKnifeManager.ShapeState state_;

    [SerializeField] private int times_;
    [SerializeField] private int idx;

    [SerializeField] private bool isTween;
    [SerializeField] private bool isTrue;
    /// <summary>
    /// With isTween set, isTrue picks forward or reverse play; the Result state also re-enables the
    /// shared buttons that were disabled when the round started, then leaves the scene.
    /// </summary>
    void OnClick() {
        if (isTween) {
            ShapeKnifeManager.instance.SetTween(isTrue, state_);

            if (state_ == ShapeKnifeManager.ShapeState.Result) {
                ShapeBtnManager.instance.SetBtnState(true);
                Application.LoadLevel("UI_M3");
            }
        } else {
            switch (state_) {
                case ShapeKnifeManager.ShapeState.TimesBtn:
                    ShapeKnifeManager.instance.SetTween(true, ShapeKnifeManager.ShapeState.ResultBtnBundl);
                    ShapeKnifeManager.instance.StartCheckTime(times_,idx);
                    break;
                case ShapeKnifeManager.ShapeState.ResultBtn:
                    ShapeKnifeManager.instance.ShowResultBtn();
                    break;
                case ShapeKnifeManager.ShapeState.BackBtn:
                    Application.LoadLevel("UI_M3");
                    break;
            }
        }
    }
}
