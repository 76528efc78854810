/*
 * Spawns touch effects at the last NGUI touch point while the knife manager allows touch. A click
 * spawns one effect. Dragging turns the target about its x axis and spawns an effect after enough
 * fast sideways moves. Spawned effects are parented beside this object.
 */
using UnityEngine;

public class TouchInput : MonoBehaviour {
    [SerializeField] private GameObject[] go_;
    [SerializeField] private Transform target;

    private int randomEffect;

    public static TouchInput instance;
    private int dragCount;

    private void Awake() {
        instance = this;
    }

    void OnClick() {

        if (!ShapeKnifeManager.instance.isTouch) {
            return;
        }

        randomEffect = 0;
        // Range(0, 100) yields 0 to 99, so this picks the second prefab about one time in ten.
        if (UnityEngine.Random.Range(0, 100) < 10) {
            randomEffect = 1;
        }

        GameObject go = (GameObject)Instantiate(go_[randomEffect]);
        go.transform.parent = transform.parent;
        go.transform.localScale = Vector3.one;
        go.transform.position = UICamera.lastWorldPosition;
    }

    void OnDrag(Vector2 delta) {

        if (!ShapeKnifeManager.instance.isTouch) {
            return;
        }

        // Clearing the click notification keeps the release after a drag from also running OnClick
        // and spawning a second effect.
        UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;        

        if (target != null) {
            // Half of delta.y becomes degrees, applied before the current rotation, so the turn is
            // about the parent's x axis.
            target.localRotation = Quaternion.Euler(0.5f *delta.y * 1f, 0f, 0f) * target.localRotation;
        }

        if (delta.x > 30) {
            dragCount++;
        }

        if (delta.x < -30) {
            dragCount++;
        }

        // Only drag events moving more than 30 units sideways are counted; the eleventh one spawns
        // an effect and restarts the count.
        if (dragCount > 10) {
            randomEffect = 0;
            if (UnityEngine.Random.Range(0, 100) < 10) {
                randomEffect = 1;
            }            

            GameObject go = (GameObject)Instantiate(go_[randomEffect]);
            go.transform.parent = transform.parent;
            go.transform.localScale = Vector3.one;
            go.transform.position = UICamera.lastWorldPosition;
            
            if (UnityEngine.Random.Range(0, 100) < 10) {
            }
            dragCount = 0;
        }
    }
}
