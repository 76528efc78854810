/*
 * Resets a UI layout when it is taken into use or handed back. Acquiring clears two toggles and
 * tells every AVirtualSubscriber underneath, including inactive ones, to rearrange from start.
 * Releasing hides the notice panel's children and the listed objects, then withdraws every pooled
 * object and tween it finds. Its awake and start hooks do nothing.
 */
using UnityEngine;
using BBPooler;
public class Rearranger_Layout : APreLoaderRearranger {
    [SerializeField]
    Transform Notice_Panel;

    [SerializeField]
    GameObject[] deactivatedOnStart;

    [SerializeField]
    UIToggle speedToggleBtn;
    [SerializeField]
    UIToggle autoToggleBtn;

    protected override void _OnAwake()
    {
    }

    protected override void _OnStart()
    {
    }

    public override void OnAccquired()
    {
        // UI상태.

        // Toggle UI가 풀려난 뒤에청 다시 리셋 되야하고, Toggle값이 바뀌면 SendValue도 보내는데, 다음 OnStart보다 값을 보낸게 나중에 실행됨.
        speedToggleBtn.value = false;
        autoToggleBtn.value = false;

        // 매니저들.
        AVirtualSubscriber[] mgrAr = GetComponentsInChildren<AVirtualSubscriber>(true);
        foreach (AVirtualSubscriber mgr in mgrAr)
        {
            mgr.OnRearrangeFromStart();
        }
    }

    public override void OnReleased()
    {
        Debug.LogWarning("OnReleased");
        // UI 상태.
        for (int i = 0; i < Notice_Panel.childCount; ++i)
        {
            Notice_Panel.GetChild(i).gameObject.SetActive(false);
        }
        foreach (GameObject go in deactivatedOnStart)
        {
            go.SetActive(false);
        }

        // FindObjectsOfType searches all loaded active objects, not just this object's hierarchy,
        // so other pools and tweens are withdrawn too.
        BBPool[] objAr = FindObjectsOfType<BBPool>();
        foreach (BBPool pool in objAr)
        {
            pool.WithDrawAll();
        }
        TweenParent[] tweenAr = FindObjectsOfType<TweenParent>();
        foreach (TweenParent tween in tweenAr)
        {
            tween.WithDraw();
        }
    }
}
