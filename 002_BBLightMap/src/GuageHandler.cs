/*
 * Runs a timing gauge. While it is open, a tweened scale drives a fill texture and a rotating
 * mark, and a click judges that position. OnToggle opens or closes the gauge by the root tweens'
 * direction and loads the zone widths from the player's attributes. OnClick or OnExpired ends the
 * round and plays the tweens backwards. When the displayer is set, each click reports a charge to
 * the input manager: 100 for perfect, 50 for good, -1 for a miss. Every frame the normal and
 * berserk visuals are swapped as the rage ratio reaches or leaves exactly 1.
 */
using UnityEngine;

public class GuageHandler : MonoBehaviour {
	[SerializeField]GuageDisplayer		displayer;

	[SerializeField]ControlTweens		rootTweens;
	[SerializeField]BBShaker			shaker;

	[SerializeField]Transform			balanceScale;
	TweenScale							balanceTween;

	[SerializeField]UITexture			fillTex;
	[SerializeField]AttackRageWrapper	rageWrapper;
	[SerializeField]ControlBtnWrapper	ctrlWrapper;

	[SerializeField]GameObject			normalState;
	[SerializeField]GameObject			berserkState;
	[SerializeField]GameObject			MaxEff;
	[SerializeField]GameObject			PerfectEff;
	[SerializeField]GameObject			GoodEff;
	[SerializeField]Transform			markRoot;
	[SerializeField]GameObject			arrow;

	bool	isBerserk;

	float	usedProgressVal;

	bool	do_update;
	float	fillAmountRatio;

	void Awake()
	{
		do_update = false;
		usedProgressVal = 0.25f;

		balanceTween = balanceScale.GetComponent<TweenScale>();
	}

	void OnEnable()
	{

	}

	/// <summary>
	/// Disabling returns everything to the closed state, so the next toggle starts fresh.
	/// </summary>
	void OnDisable()
	{
		rootTweens.ResetToBeginning(false);
		rootTweens.transform.localRotation = Quaternion.identity;
		do_update = false;

		balanceScale.gameObject.SetActive(false);

		isBerserk = false;
		if(shaker != null)
		{
			shaker.OnReset();
		}
		fillAmountRatio = 0;
		if(fillTex != null)	fillTex.fillAmount = 0;

		if(MaxEff != null)	MaxEff.SetActive(false);
		if(PerfectEff != null)	PerfectEff.SetActive(false);
		if(GoodEff != null)	GoodEff.SetActive(false);
		if(arrow != null)	arrow.SetActive(false);

		if(normalState != null)	normalState.SetActive(false);
		if(berserkState != null)	berserkState.SetActive(false);
	}

	public void OnToggle(ControlTweens tweens)
	{
		// The gauge is live only while the tweens play forward; a backward toggle closes it and
		// hides the balance scale.
		do_update = tweens.IsForwardPlaying;
		balanceScale.gameObject.SetActive(do_update);
		balanceTween.tweenSpeed = ctrlWrapper.Value.SpeedBalance;

		isBerserk = false;
		if(shaker != null)	shaker.OnReset();
		fillAmountRatio = 0;
		if(fillTex != null)	fillTex.fillAmount = 0;
		
		if(MaxEff != null)	MaxEff.SetActive(false);
		if(PerfectEff != null)	PerfectEff.SetActive(false);
		if(GoodEff != null)	GoodEff.SetActive(false);
		if(do_update)
		{
			// Berserk is chosen by exact equality with 1, so a rage ratio of 0.999 stays normal.
			if(rageWrapper.Value.CurrRatio == 1f)
			{
				isBerserk = true;

				if(normalState != null)	normalState.SetActive(false);
				if(berserkState != null)	berserkState.SetActive(true);
			}
			else
			{
				if(normalState != null)	normalState.SetActive(true);
				if(berserkState != null)	berserkState.SetActive(false);
			}

			if(displayer != null)
			{
				var attr = MonoSingleton_Scene<ATargetManager>.instance.PlayerRoot.GetComponent<ACharacterManager>();
				displayer.Setup(attr.Attribute.PerfectRatio, attr.Attribute.GoodRatio);
			}

			if(arrow != null)	arrow.SetActive(true);
		}
	}

	public void OnExpired()
	{
		// Clearing do_update first makes any later click or expiry in this round do nothing.
		if(do_update == false)	return;
		do_update = false;

		rootTweens.DoTween(false, 0.1f);
	}

	public void OnClick()
	{
		if(do_update == false)	return;

		bool result = false;
		bool perfected = false;

		if(displayer != null)
		{
			if(displayer.IsSuccess(fillAmountRatio, out perfected))
			{
				if(perfected)
					MonoSingleton_Scene<InputManager>.instance.OnNormalGuageCharged(100);
				else
					MonoSingleton_Scene<InputManager>.instance.OnNormalGuageCharged(50);

				result = true;
			}
			else
			{
				MonoSingleton_Scene<InputManager>.instance.OnNormalGuageCharged(-1);
			}
		}
		else
		{
			// Without a displayer only a full gauge counts. The ratio is truncated to a short
			// percent, so 0.995 gives 99 and fails.
			short percent = (short)((fillAmountRatio)*100f);
			result = (percent == 100);
			MonoSingleton_Scene<InputManager>.instance.OnNormalGuageCharged(result == true ? (short)100 : (short)0);
		}

		if(result)
		{
			if(arrow != null)	arrow.SetActive(false);

			if(perfected)
			{
				if(PerfectEff != null)
				{
					// Switching off and then on replays the effect even while it is still showing.
					PerfectEff.SetActive(false);
					PerfectEff.SetActive(true);
					// perfect
				}
			}
			else
			{
				if(GoodEff != null)
				{
					GoodEff.SetActive(false);
					GoodEff.SetActive(true);
					// good
				}
			}
		}
		else
		{
			if(shaker != null)	shaker.OnShake();
		}

		balanceScale.gameObject.SetActive(false);
		do_update = false;

		// A judged click closes over 1 second, while expiry closes over 0.1.
		rootTweens.DoTween(false, 1f);
	}

	void Update()
	{
		if(do_update == false)	return;

		if(Input.GetKeyDown(KeyCode.Space))
		{
			if(PerfectEff != null)	PerfectEff.SetActive(true);
		}
		else if(Input.GetKeyUp(KeyCode.Space))
		{
			if(PerfectEff != null)	PerfectEff.SetActive(false);
		}

		if(balanceScale.gameObject.activeSelf)
		{
			// The balance scale's x, clamped to 0..1, is the position that OnClick judges.
			fillAmountRatio = Mathf.Clamp(balanceScale.localScale.x, 0, 1f);

			// With usedProgressVal at 0.25 the texture fills from 0.75 at ratio 0 to 1 at ratio 1;
			// a ratio of 0.6 gives 0.9.
			if(fillTex != null)	fillTex.fillAmount = fillAmountRatio * usedProgressVal + (1-usedProgressVal);

			if(markRoot != null)
			{
				// The mark turns from 0 to -90 degrees as the ratio goes from 0 to 1.
				markRoot.localRotation = Quaternion.Euler(0f, 0f, -90f * fillAmountRatio);
			}
		}

		if(isBerserk == false)
		{
			if(rageWrapper.Value.CurrRatio == 1f)
			{
				isBerserk = true;

				if(berserkState != null)	berserkState.SetActive(true);
				if(normalState != null)	normalState.SetActive(false);
			}
		}
		else
		{
			if(rageWrapper.Value.CurrRatio != 1f)
			{
				isBerserk = false;

				if(berserkState != null)	berserkState.SetActive(false);
				if(normalState != null)	normalState.SetActive(true);
			}
		}
	}
}
