using System;

/// <summary>
/// The shop's countdowns, once a second while they run: how long until each free box
/// (FreeProductValue) can be opened, and how long the private shop (LimitTimeValue) lasts.
/// </summary>
public class RunTimeValueController : MonoSingleton_Scene<RunTimeValueController>
{
	public static RunTimeValueController Instance { get { return instance; } }

	public ListValue freeBoxList;
	public LimitTimeValue privateLimit;

	public void StartFreeProduct()
	{
		CancelInvoke("FreeProductTick");
		FreeProductTick();
		InvokeRepeating("FreeProductTick", 1f, 1f);
	}

	public void StartPrivateTime()
	{
		CancelInvoke("PrivateTimeTick");
		PrivateTimeTick();
		InvokeRepeating("PrivateTimeTick", 1f, 1f);
	}

	/// <summary>
	/// A box can be bought (opened) once its open time has come; it runs on until the boxes are bought
	/// again.
	/// </summary>
	void FreeProductTick()
	{
		for (int i = 0; i < freeBoxList.Count; i++)
		{
			FreeProductValue free = freeBoxList.Get(i) as FreeProductValue;
			TimeSpan left = Left(free.BoxOpenAbleTime);
			free.IsPossibleBuy_ = left == TimeSpan.Zero;
			free.RemainHour_ = (int)left.TotalHours;
			free.RemainMin_ = left.Minutes;
			free.RemainSecond_ = (uint)left.Seconds;
			free.OnRefresh();
		}
	}

	void PrivateTimeTick()
	{
		TimeSpan left = Left(privateLimit.LimitTime);
		privateLimit.RemainHour_ = (int)left.TotalHours;
		privateLimit.RemainMin_ = left.Minutes;
		privateLimit.OnRefresh();
		if (left == TimeSpan.Zero) CancelInvoke("PrivateTimeTick");
	}

	static TimeSpan Left(DateTime until)
	{
		TimeSpan left = until - DateTime.Now;
		return left.Ticks > 0 ? left : TimeSpan.Zero;
	}
}
