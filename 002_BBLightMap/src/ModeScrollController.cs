/*
 * Scrolls a mode selection grid to a chosen entry. Awake collects the grid children and sends the
 * account tier as the selected mode index; because Awake runs before the first OnEnable, this
 * happens before the stored index is read. Each enable jumps to the index stored under
 * "Pages.Mode.ModeScroll" and requests a refresh. The centering matches the character card
 * scroller, except that the panel path shifts its target left by extraOffset.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModeScrollController : MonoBehaviour {
	List<Transform> gridChildren = new List<Transform>();
	
	[SerializeField]
	float extraOffset = 200f;

	/// <summary>
	/// Children are collected only here, so a child added to the grid later cannot be reached by
	/// index.
	/// </summary>
	void Awake()
	{
		UIGrid grid = GetComponent<UIGrid>();
		gridChildren.AddRange(grid.GetChildList());
		IAccountValue accountValue = StoreManager.instance.GetSingle("_General.Owner.Account") as IAccountValue;
		
		M3_InteralPacketProvider.instance.OnSelectModeIndex((int)accountValue.Tier);
	}
	
	void OnEnable()
	{
		IModeScrollIndexValue scrollIndex = StoreManager.instance.GetSingle("Pages.Mode.ModeScroll") as IModeScrollIndexValue;
		ImmediateOnCenter(scrollIndex.ModeIndex);
		M3_InteralPacketProvider.instance.OnSelectModeRefresh();
	
	}
	
	void OnDestroy()
	{
		gridChildren.Clear();
	}
	
	public void OnCenter(int idx)
	{
        if (!this.gameObject.activeInHierarchy || !this.gameObject.activeSelf)
        {
            return;
        }

		OnCenter_(gridChildren[idx]);
	}
	
	void OnCenter_(Transform tr)
	{
		UICenterOnChild centerOnChild = NGUITools.FindInParents<UICenterOnChild>(tr);
		UIPanel panel = NGUITools.FindInParents<UIPanel>(tr);
		
		// When a UICenterOnChild is present, extraOffset is not applied, and a disabled one stops
		// the panel path from running at all.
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
			
			Vector3 offset = -panel.cachedTransform.InverseTransformPoint(tr.position);
			if (scrollView.canMoveHorizontally == false) offset.x = panel.cachedTransform.localPosition.x;
			if (scrollView.canMoveVertically == false) offset.y = panel.cachedTransform.localPosition.y;
			// Shifts the target along x by extraOffset. With the default of 200, a child 300 units
			// right of the panel origin gives offset.x = -300 - 200 = -500.
			offset.x -= extraOffset;
			SpringPanel.Begin(panel.cachedGameObject, offset, 15f);
			
		}
		
	}
	
	public void ImmediateOnCenter(int idx)
	{
        if (!this.gameObject.activeInHierarchy || !this.gameObject.activeSelf)
        {
            return;
        }

		ImmediateOnCenter_(gridChildren[idx]);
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
			// The same shift as in OnCenter_, so the instant and the animated moves end at the
			// same spot.
			offset.x -= extraOffset;
			// Strength 10000 instead of 15 places the panel almost at once when the page is
			// enabled.
			SpringPanel.Begin(panel.cachedGameObject, offset, 10000f);
			
		}
	}
}
