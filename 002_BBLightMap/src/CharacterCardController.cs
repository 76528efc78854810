using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Scrolls the character card grid so that the card at a given index sits at the panel centre.
/// </summary>
public class CharacterCardController : MonoBehaviour {

    List<Transform> objs = new List<Transform>();

	void OnEnable()
    {
           UIGrid grid = GetComponent<UIGrid>();
           // idx values refer to this list, in GetChildList order.
           objs.Clear();
           objs.AddRange(grid.GetChildList());
       IOwnSelectCharacterScrollValue ownIdx = StoreManager.instance.GetSingle("Pages.Character.SelectCharacterScroll") as IOwnSelectCharacterScrollValue;
       ImmediateOnCenter(ownIdx.OwnSelectCharacterIndex);
       M3_InteralPacketProvider.instance.OnSelectCharacterRefresh();
    }

    void OnDestroy()
    {
        objs.Clear();
    }

    public void OnCenter(int idx)
    {
        // Does nothing while the object is inactive, because the grid's panel may not be laid out
        // yet.
        if (!this.gameObject.activeInHierarchy || !this.gameObject.activeSelf)
        {
            return;
        }

        OnCenter_(objs[idx]);
    }

    void OnCenter_(Transform tr)
    {
        
        UICenterOnChild centerOnChild = NGUITools.FindInParents<UICenterOnChild>(tr);
        UIPanel panel = NGUITools.FindInParents<UIPanel>(tr);

        // If a UICenterOnChild is found among the parents, it does the centring. When it is
        // disabled, nothing moves.
        if (centerOnChild != null)
        {
            if (centerOnChild.enabled)
            {
                centerOnChild.CenterOn(tr);
            }
        }
        else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
        {
            // Figure out the difference between the chosen child and the panel's center in local coordinates
            UIScrollView sv = panel.GetComponent<UIScrollView>();

            // The negated local position of the child is the panel offset that brings it to the
            // centre. An axis the view cannot scroll keeps the panel's current value.
            Vector3 cp = -panel.cachedTransform.InverseTransformPoint(tr.position);
            if (sv.canMoveHorizontally == false) cp.x = panel.cachedTransform.localPosition.x;
            if (sv.canMoveVertically == false) cp.y = panel.cachedTransform.localPosition.y;
            // A strength of 15 animates the move. The immediate version uses 10000, so the spring
            // arrives almost at once.
            SpringPanel.Begin(panel.cachedGameObject, cp, 15f);
            
        }
        
    }

    public void ImmediateOnCenter(int idx)
    {
        if (!this.gameObject.activeInHierarchy || !this.gameObject.activeSelf)
        {
            return;
        }

        ImmediateOnCenter_(objs[idx]);
    }

    void ImmediateOnCenter_(Transform tr)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(tr);

        if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
        {
            // Figure out the difference between the chosen child and the panel's center in local coordinates
            UIScrollView sv = panel.GetComponent<UIScrollView>();

            Vector3 cp = -panel.cachedTransform.InverseTransformPoint(tr.position);
            if (sv.canMoveHorizontally == false) cp.x = panel.cachedTransform.localPosition.x;
            if (sv.canMoveVertically == false) cp.y = panel.cachedTransform.localPosition.y;
            SpringPanel.Begin(panel.cachedGameObject, cp, 10000f);

        }
    }
}
