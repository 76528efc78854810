using UnityEngine;

/// <summary>
/// Takes the root motion of an animated model below it. When the model's RootAnimation announces
/// itself (the OnAwakeRootAnimation message, sent upwards), the receiver registers with it.
/// </summary>
public abstract class ARootMotionReceiver : MonoBehaviour
{
    public abstract void OnAnimatorMove_(Animator animator, Vector3 forward);

    void OnAwakeRootAnimation(GameObject model)
    {
        model.GetComponent<RootAnimation>().OnAddReceiver(this);
    }
}
