/*
 * Flashes left and right button effects for the current command in IControlBtnValue: each case
 * picks both sides or a single side among the weak attack, strong attack and defense objects.
 * Objects that the current case does not name are left untouched, and commands without a case
 * change nothing.
 */
using UnityEngine;

public class ControlBtnSubs_backup : AVirtualSubscriber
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
		// In the case names the part before the underscore picks the left object and the part
		// after it the right: A gives the weak attack, B the strong attack, D defense and N
		// nothing. For example A_B lights WeakAttack_L and StrongAttack_R, and DC_N lights only
		// WeakAttack_L.
		switch (this._value.CurrCommand)
		{
		case CommandType.A_A:
			// Turning an object off and straight back on re-enables it, so anything that starts on
			// enable plays again even when the object was already active.
			this.WeakAttack_L.SetActive(false);
			this.WeakAttack_L.SetActive(true);
			this.WeakAttack_R.SetActive(false);
			this.WeakAttack_R.SetActive(true);
			break;
		case CommandType.DC_N:
			this.WeakAttack_L.SetActive(false);
			this.WeakAttack_L.SetActive(true);
			break;
		case CommandType.N_A:
			this.WeakAttack_R.SetActive(false);
			this.WeakAttack_R.SetActive(true);
			break;
		case CommandType.B_B:
			this.StrongAttack_L.SetActive(false);
			this.StrongAttack_L.SetActive(true);
			this.StrongAttack_R.SetActive(false);
			this.StrongAttack_R.SetActive(true);
			break;
		case CommandType.B_N:
			this.StrongAttack_L.SetActive(false);
			this.StrongAttack_L.SetActive(true);
			break;
		case CommandType.N_B:
			this.StrongAttack_R.SetActive(false);
			this.StrongAttack_R.SetActive(true);
			break;
		case CommandType.A_B:
			this.WeakAttack_L.SetActive(false);
			this.WeakAttack_L.SetActive(true);
			this.StrongAttack_R.SetActive(false);
			this.StrongAttack_R.SetActive(true);
			break;
		case CommandType.B_A:
			this.StrongAttack_L.SetActive(false);
			this.StrongAttack_L.SetActive(true);
			this.WeakAttack_R.SetActive(false);
			this.WeakAttack_R.SetActive(true);
			break;
		case CommandType.D_D:
			this.Defense_L.SetActive(false);
			this.Defense_L.SetActive(true);
			this.Defense_R.SetActive(false);
			this.Defense_R.SetActive(true);
			break;
		case CommandType.D_N:
			this.Defense_L.SetActive(false);
			this.Defense_L.SetActive(true);
			break;
		case CommandType.N_D:
			this.Defense_R.SetActive(false);
			this.Defense_R.SetActive(true);
			break;
		}
	}
}
