/*
 * Scrolls a character card grid so a chosen card sits in view. On each enable it collects the
 * grid's children, jumps at once to the index stored under
 * "Pages.Character.SelectCharacterScroll", and then asks for a selection refresh. OnCenter
 * animates to a card, using a UICenterOnChild if one is found and otherwise moving a clipped panel
 * with a spring. ImmediateOnCenter runs the same panel movement with a much stronger spring. Both
 * do nothing while the object is inactive.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterCardController : MonoBehaviour {

    /// <summary>
    /// The grid's children as returned by GetChildList; indices passed to OnCenter and
    /// ImmediateOnCenter refer to this list.
    /// </summary>
    List<Transform> cards = new List<Transform>();

	void OnEnable()
    {
           UIGrid grid = GetComponent<UIGrid>();
           // Cleared before refilling, so each enable holds the current children only once.
           cards.Clear();
           cards.AddRange(grid.GetChildList());
       IOwnSelectCharacterScrollValue ownIdx = StoreManager.instance.GetSingle("Pages.Character.SelectCharacterScroll") as IOwnSelectCharacterScrollValue;
       ImmediateOnCenter(ownIdx.OwnSelectCharacterIndex);
       M3_InteralPacketProvider.instance.OnSelectCharacterRefresh();
    }

    void OnDestroy()
    {
        cards.Clear();
    }

    public void OnCenter(int idx)
    {
        // Skipped while inactive; otherwise idx must lie within the collected children.
        if (!this.gameObject.activeInHierarchy || !this.gameObject.activeSelf)
        {
            return;
        }

        OnCenter_(cards[idx]);
    }

    void OnCenter_(Transform tr)
    {
        
        UICenterOnChild centerOnChild = NGUITools.FindInParents<UICenterOnChild>(tr);
        UIPanel panel = NGUITools.FindInParents<UIPanel>(tr);

        // When a UICenterOnChild exists it does the centering; if it is disabled nothing moves,
        // and the manual panel path is not tried.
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
            UIScrollView scrollView = panel.GetComponent<UIScrollView>();

            // The target is the negated position of the card in the panel's local space, so a card
            // at local x 300 gives x -300. On an axis the scroll view cannot move, the panel's
            // current coordinate is kept.
            Vector3 offset = -panel.cachedTransform.InverseTransformPoint(tr.position);
            if (scrollView.canMoveHorizontally == false) offset.x = panel.cachedTransform.localPosition.x;
            if (scrollView.canMoveVertically == false) offset.y = panel.cachedTransform.localPosition.y;
            SpringPanel.Begin(panel.cachedGameObject, offset, 15f);
            
        }
        
    }

    public void ImmediateOnCenter(int idx)
    {
        if (!this.gameObject.activeInHierarchy || !this.gameObject.activeSelf)
        {
            return;
        }

        ImmediateOnCenter_(cards[idx]);
    }

    void ImmediateOnCenter_(Transform tr)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(tr);

        if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
        {
            // Figure out the difference between the chosen child and the panel's center in local coordinates
            UIScrollView scrollView = panel.GetComponent<UIScrollView>();

            Vector3 offset = -panel.cachedTransform.InverseTransformPoint(tr.position);
            if (scrollView.canMoveHorizontally == false) offset.x = panel.cachedTransform.localPosition.x;
            if (scrollView.canMoveVertically == false) offset.y = panel.cachedTransform.localPosition.y;
            // Strength 10000 instead of 15 makes the panel reach the target almost at once, so the
            // card is already in place when the page is enabled.
            SpringPanel.Begin(panel.cachedGameObject, offset, 10000f);

        }
    }
}
