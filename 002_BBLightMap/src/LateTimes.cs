/*
 * Destroys its own game object once times_ seconds have passed after Start.
 */
using UnityEngine;

public class LateTimes : MonoBehaviour {
    [SerializeField] private float times_ = 1.5f;
    void Start() {
        Invoke("DestroyThis", times_);
    }


    void DestroyThis() {
        Destroy(gameObject);
    }
}
