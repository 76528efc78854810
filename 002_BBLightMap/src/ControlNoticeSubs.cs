/*
 * Shows which buttons the current command of an IControlBtnValue uses: each refresh first hides
 * all six left and right objects, then enables both sides or a single side as the command selects,
 * so only the current command's objects stay visible. Every object is null-checked, so any of them
 * may be left unassigned.
 */
using UnityEngine;

public class ControlNoticeSubs : AVirtualSubscriber
{
	[SerializeField]
	private GameObject StrongAttack_L;

	[SerializeField]
	private GameObject StrongAttack_R;

	[SerializeField]
	private GameObject WeakAttack_L;

	[SerializeField]
	private GameObject WeakAttack_R;

	[SerializeField]
	private GameObject Defense_L;

	[SerializeField]
	private GameObject Defense_R;

	public IControlBtnValue _value;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		this._value = val as IControlBtnValue;
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		// Hiding everything first means a command without a case, such as None, leaves all six
		// objects hidden.
		if (this.StrongAttack_L != null)
		{
			this.StrongAttack_L.SetActive(false);
		}
		if (this.StrongAttack_R != null)
		{
			this.StrongAttack_R.SetActive(false);
		}
		if (this.WeakAttack_L != null)
		{
			this.WeakAttack_L.SetActive(false);
		}
		if (this.WeakAttack_R != null)
		{
			this.WeakAttack_R.SetActive(false);
		}
		if (this.Defense_L != null)
		{
			this.Defense_L.SetActive(false);
		}
		if (this.Defense_R != null)
		{
			this.Defense_R.SetActive(false);
		}
		// The part of the command name before the underscore picks the left object and the part
		// after it the right; A is the weak attack, B the strong attack, D defense and N nothing.
		// For example B_A shows StrongAttack_L and WeakAttack_R, and DC_N shows only WeakAttack_L.
		switch (this._value.CurrCommand)
		{
		case CommandType.A_A:
			if (this.WeakAttack_L != null)
			{
				this.WeakAttack_L.SetActive(true);
			}
			if (this.WeakAttack_R != null)
			{
				this.WeakAttack_R.SetActive(true);
			}
			break;
		case CommandType.DC_N:
			if (this.WeakAttack_L != null)
			{
				this.WeakAttack_L.SetActive(true);
			}
			break;
		case CommandType.N_A:
			if (this.WeakAttack_R != null)
			{
				this.WeakAttack_R.SetActive(true);
			}
			break;
		case CommandType.B_B:
			if (this.StrongAttack_L != null)
			{
				this.StrongAttack_L.SetActive(true);
			}
			if (this.StrongAttack_R != null)
			{
				this.StrongAttack_R.SetActive(true);
			}
			break;
		case CommandType.B_N:
			if (this.StrongAttack_L != null)
			{
				this.StrongAttack_L.SetActive(true);
			}
			break;
		case CommandType.N_B:
			if (this.StrongAttack_R != null)
			{
				this.StrongAttack_R.SetActive(true);
			}
			break;
		case CommandType.A_B:
			if (this.WeakAttack_L != null)
			{
				this.WeakAttack_L.SetActive(true);
			}
			if (this.StrongAttack_R != null)
			{
				this.StrongAttack_R.SetActive(true);
			}
			break;
		case CommandType.B_A:
			if (this.StrongAttack_L != null)
			{
				this.StrongAttack_L.SetActive(true);
			}
			if (this.WeakAttack_R != null)
			{
				this.WeakAttack_R.SetActive(true);
			}
			break;
		case CommandType.D_D:
			if (this.Defense_L != null)
			{
				this.Defense_L.SetActive(true);
			}
			if (this.Defense_R != null)
			{
				this.Defense_R.SetActive(true);
			}
			break;
		case CommandType.D_N:
			if (this.Defense_L != null)
			{
				this.Defense_L.SetActive(true);
			}
			break;
		case CommandType.N_D:
			if (this.Defense_R != null)
			{
				this.Defense_R.SetActive(true);
			}
			break;
		}
	}
}
