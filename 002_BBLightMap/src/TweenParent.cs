using UnityEngine;

/// <summary>
/// Parent of tweened HUD pieces, each shown while its tween plays.
/// </summary>
public class TweenParent : MonoBehaviour
{
    /// <summary>
    /// Hides every piece, which stops its tween.
    /// </summary>
    public void WithDraw()
    {
        for (int i = 0; i < transform.childCount; ++i)
            transform.GetChild(i).gameObject.SetActive(false);
    }
}
