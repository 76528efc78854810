using UnityEngine;

namespace BBTutorial
{
    /// <summary>
    /// Sits on a mission's tutorial prefab (TutorialManagerPrefabs/Tutorial_&lt;mission id&gt;), which
    /// ResourceMgr.LoadTutorial instantiates.
    /// </summary>
    public class TutorialManager : MonoBehaviour
    {
    }
}
