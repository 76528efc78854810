/*
 * Claims attendance rewards when the daily check page opens. OnEnable picks a routine that Update
 * steps once per frame. The routine first waits out any tutorial, then sends one claim per
 * unclaimed day, then re-enables the home button.
 */
using UnityEngine;
using System.Collections;

public class UIDailyCheckPageController : MonoBehaviour
{
    [SerializeField]
    private GameObject rootObj;

	[SerializeField]
	private UIButton homeBtn;

    private static System.Action<bool> acn;

    IEnumerator proc;

    void OnEnable()
    {
        // The reward list is rebuilt only when rootObj holds fewer entries than there are reward
        // days.
        if ( rootObj.transform.childCount < M3_InteralPacketProvider.DailyRewardDays  )
        {
            M3_InteralPacketProvider.instance.OnRefreshDailyRewardList();
        }

        if (UIStaticValue.IsTutorial)
        {
            proc = WaitTutorial();
        }
        else
        {
            proc = GetDailyReward();
        }
    }

	void OnDisable()
	{
		homeBtn.enabled = false;
		proc = null;
	}

    void Update()
    {
        if ( proc != null )
        {
            // The routine is stepped by hand, one MoveNext per frame, so each yield null is one
            // frame. Assigning proc swaps the routine that runs.
            proc.MoveNext();
        }
    }

    IEnumerator WaitTutorial()
    {
        while (UIStaticValue.IsTutorial)
        {
            yield return null;
        }
        yield return null;
        yield return null;

        proc = GetDailyReward();
    }

    IEnumerator GetDailyReward()
    {
        IDailyCheckValue checkVal = StoreManager.instance.GetSingle("Pages.DailyCheck.DailyCheck") as IDailyCheckValue;
        if (checkVal.ConnectDay != checkVal.RewardCnt)
        {
            // Claims days RewardCnt+1 through ConnectDay, three frames apart: RewardCnt 2 and
            // ConnectDay 5 send days 3, 4 and 5. The home button is enabled again without waiting
            // for the replies.
            for (uint i = checkVal.RewardCnt; i < checkVal.ConnectDay; ++i)
            {
                yield return null;
                yield return null;
                yield return null;
                GetReward(i + 1);
            }
        }
		homeBtn.enabled = true;
		proc = null;
    }

    void GetReward(uint rewardDay)
    {
        BBNet.handler.ReqResolveSumAttendance(rewardDay, (r) => {});
    }
}
