/*
 * Shows a long achievement list through a fixed set of slot objects that act as a moving window
 * into the sorted list under "Pages.Achievement.AchieveSortList". When the scroll view stops past
 * the top or bottom edge, the window is refilled further up or down. The clip offset and panel
 * position are then reset around the position saved in Awake. Selecting an entry moves the rows
 * below it by 83 units, and these shifts are applied again after each refill. Each enable reloads
 * the badge data from the server before repositioning the grid.
 */
using UnityEngine;

public class UIAchieveController : MonoBehaviour {
	
	[SerializeField]
	private UIPanel panel;
	[SerializeField]
	private UIGrid grid;
	[SerializeField]
	private UIScrollView scrollView;
	/// <summary>
	/// Panel local position saved in Awake; both window shifts place the panel relative to it.
	/// </summary>
	private Vector3 oriPos;
	
	[SerializeField]
	GameObject achieveInfoRootObj;
	
	[SerializeField]
	GameObject sourceObj;

	/// <summary>
	/// Runs each time the scroll view stops. Above the top edge (clipOffset.y &gt; 0) the window
	/// moves up, below -310 it moves down, and in between nothing changes.
	/// </summary>
	void SetNewSlot()
	{
		if(scrollView.panel.clipOffset.y > 0)
		{
			SetUpperAchieve();
		}
		else if(scrollView.panel.clipOffset.y < -310)
		{
			SetLowerAchieve();
		}
	}
	
	void Awake()
	{
		scrollView.onStoppedMoving += SetNewSlot;
		oriPos = panel.transform.localPosition;
	}
	
	void OnEnable ()
	{
		M3_InteralPacketProvider.instance.OnInitAchieveList();
		M3_InteralPacketProvider.instance.OnServerWait(true);
		// The server-wait indicator is cleared, selections reset and the grid repositioned only
		// inside the badge reply.
		BBNet.handler.ReqGetBadgeRes(delegate(bool b) {
			M3_InteralPacketProvider.instance.OnServerWait(false);
			M3_InteralPacketProvider.instance.OnClearAllSelectAchieve();
			grid.Reposition();
		});
	}
	
	public void OnClickAchieveInfoBtn(ASubscriber subs)
	{
		// Only subscribers that hold an achievement value are handled.
		IAchievementValue achieveInfo = subs.iValue as IAchievementValue;
		if(achieveInfo != null)
		{
			M3_InteralPacketProvider.instance.OnSelectAchieve(achieveInfo);
			SetSelectAchieveInfoPos(achieveInfo);
		}
		
	}
	
	/// <summary>
	/// Each active slot with a higher SlotNum moves 83 units down when the given entry is selected
	/// and 83 up otherwise. Only active slots are searched, while the window shifts include
	/// inactive ones.
	/// </summary>
	void SetSelectAchieveInfoPos(IAchievementValue achieve)
	{
		AchieveInfoSubs[] subs = achieveInfoRootObj.GetComponentsInChildren<AchieveInfoSubs>();
		for(int i = 0; i < subs.Length; ++i)
		{
			IAchievementValue tmpAchieve = subs[i].iValue as IAchievementValue;
			if(tmpAchieve.SlotNum > achieve.SlotNum)
			{
				if(achieve.IsSelect)
					subs[i].gameObject.transform.localPosition += new Vector3(0, -83, 0);
				else
					subs[i].gameObject.transform.localPosition += new Vector3(0, 83, 0);
			}
		}
		
		
	}
	
	void SetUpperAchieve()
	{
		IListValue achieveSortList = StoreManager.instance.GetList("Pages.Achievement.AchieveSortList");
		
		AchieveInfoSubs[] subs = achieveInfoRootObj.GetComponentsInChildren<AchieveInfoSubs>(true);
		
		// The first slot's entry decides where the new window starts.
		IAchievementValue achieveInfo = subs[0].iValue as IAchievementValue;

		if(achieveInfo == null || achieveInfo.SlotNum == 0)
			return;

		// With SlotNum 15 the window starts at entry 9; with SlotNum 4 it would be -2 and is
		// clamped to 0.
		int setSlot = achieveInfo.SlotNum - 6;

		if(setSlot < 0)
			setSlot = 0;

		// Repositioning before the refill puts all slots back on the grid and drops earlier
		// selection shifts, which the last loop applies again.
		grid.Reposition();
		
		for(int i = 0; i < subs.Length; ++i)
		{
			if(i < achieveSortList.Count)
			{
				IAchievementValue value = achieveSortList.Select(setSlot+i) as IAchievementValue;
				subs[i].SetValue(value);
			}
			else
			{
				subs[i].SetValue(null);
			}
		}

		float setCelloffset = 5;
		// The offset in cells is 5, or SlotNum - 1 when the window starts at the first entry, so the
		// entry that was first stays where it was. For example, SlotNum 15 gives 5 cells and SlotNum
		// 4 gives 3 cells, each times cellHeight.
		if(setSlot == 0)
			setCelloffset = (achieveInfo.SlotNum - 1);
		
		float setOffset = setCelloffset * grid.cellHeight;
		
		Vector2 setPos = new Vector2(0, -setOffset); 
		// The clip offset and panel position move by the same amount in opposite directions, so
		// the clip area keeps its place on screen while the content shifts. With cellHeight 80 and
		// 5 cells, clipOffset.y becomes -400 and the panel rises 400 above oriPos.
		panel.clipOffset = setPos;
		
		Vector3 setObjOffset = oriPos;
		setObjOffset.y += setOffset;
		panel.transform.localPosition = setObjOffset;
		
		// Selected entries now inside the window get their row shifts back.
		for(int i = 0; i < subs.Length; ++i)
		{
			IAchievementValue tmpAchieve = subs[i].iValue as IAchievementValue;
			if(tmpAchieve != null && tmpAchieve.IsSelect)
			{
				SetSelectAchieveInfoPos(tmpAchieve);
			}
		}
	}
	
	void SetLowerAchieve()
	{
		IListValue achieveSortList = StoreManager.instance.GetList("Pages.Achievement.AchieveSortList");
		
		AchieveInfoSubs[] subs = achieveInfoRootObj.GetComponentsInChildren<AchieveInfoSubs>(true);
		
		IAchievementValue achieveInfo = subs[subs.Length-1].iValue as IAchievementValue;
		// Stops when the last slot is empty (the list ends before it) or already holds an entry whose
		// SlotNum equals the list count.
		if(achieveInfo == null || achieveInfo.SlotNum == achieveSortList.Count)
		{
			return;
		}
		// From here on the window start is taken from the first slot, not the last one.
		achieveInfo = subs[0].iValue as IAchievementValue;
		
		// The window advances five entries from the first slot. It is not applied if it would
		// start at or beyond the end of the list.
		int setSlot = achieveInfo.SlotNum + 5;
		
		if(setSlot >= achieveSortList.Count)
		{
			return;
		}
		
		grid.Reposition();
		
		for(int i = 0; i < subs.Length; ++i)
		{
			if(setSlot+i < achieveSortList.Count)
			{
				IAchievementValue value = achieveSortList.Select(setSlot+i) as IAchievementValue;
				subs[i].SetValue(value);
			}
			else
			{
				subs[i].SetValue(null);
			}	
		}
		
		// An offset of 0 returns the clip offset and the panel to their Awake values.
		float setOffset = 0;
		
		Vector2 setPos = new Vector2(0, -setOffset); 
		panel.clipOffset = setPos;
		
		Vector3 setObjOffset = oriPos;
		setObjOffset.y += setOffset;
		panel.transform.localPosition = setObjOffset;
		
		for(int i = 0; i < subs.Length; ++i)
		{
			IAchievementValue tmpAchieve = subs[i].iValue as IAchievementValue;
			if(tmpAchieve != null && tmpAchieve.IsSelect)
			{
				SetSelectAchieveInfoPos(tmpAchieve);
			}
		}
	}
}
