/*
 * Moves given objects into this UIGrid and later back to the parent each came from. When the
 * number of held objects reaches maxCount, every UIToggleAdvanced under sourceRoot is blocked, and
 * the next removal unblocks them. The grid is repositioned after each move.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGridInjector : MonoBehaviour
{
    public GameObject sourceRoot;
    public int maxCount;
    public Transform spawnPoint;

    UIGrid grid_;
    Dictionary<GameObject, Transform> parentMap_ = new Dictionary<GameObject, Transform>();
    // Use this for initialization

    void Awake()
    {
        grid_ = GetComponent<UIGrid>();
    }

    public void SpawnObj(GameObject go)
    {
        if (parentMap_.ContainsKey(go))
        {
            parentMap_[go] = go.transform.parent;
        }
        else
        {
            parentMap_.Add(go, go.transform.parent);
        }

        // parentMap max count와 동일하다면 토글모두 방지
        if( parentMap_.Count == maxCount )
        {
            // parentMap에 등록된 가지수가 동일

            var cmp = sourceRoot.GetComponentsInChildren<UIToggleAdvanced>();
            foreach (var c in cmp)
            {
                c.SetBlockTrue(true);
            }
        }

        // Position is set before reparenting; the parent setter keeps world position, so the
        // object stays at spawnPoint inside the grid.
        go.transform.position = spawnPoint.position;
        go.transform.parent = transform;
        go.SetActive(true);
        grid_.Reposition();
    }

    public void RemoveObj(GameObject go)
    {
        // Objects that were never spawned are ignored. The maxCount check below runs before the
        // entry is removed, so with maxCount 3, taking out one of three held objects unblocks the
        // toggles.
        if (parentMap_.ContainsKey(go) == false) return;

        // parentMap max count와 동일하다면 토글모두 방지 해제
        if ( parentMap_.Count == maxCount )
        {
            // parentMap에 등록된 가지수가 동일

            var cmp = sourceRoot.GetComponentsInChildren<UIToggleAdvanced>();
            foreach (var c in cmp)
            {
                c.SetBlockTrue(false);
            }
        }

        go.SetActive(false);
        go.transform.parent = parentMap_[go];
        // After returning to its old parent, the object sits at that parent's origin.
        go.transform.localPosition = Vector3.zero;
        parentMap_.Remove(go);
        grid_.Reposition();
    }
}
