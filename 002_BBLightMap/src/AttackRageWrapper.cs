/// <summary>Holds the rage value bound to it for code that reads it directly.</summary>
public class AttackRageWrapper : AVirtualSubscriber
{
	public IRageValue Value;

	protected override void _OnAwake() { }
	protected override void _OnSwitch(ISingleValue val) { Value = val as IRageValue; }
	protected override void _OnSwitch(IListValue val) { }
	protected override void _OnRefresh() { }
}
