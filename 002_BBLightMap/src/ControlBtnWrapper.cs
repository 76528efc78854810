/// <summary>Holds the control-button value bound to it for code that reads it directly.</summary>
public class ControlBtnWrapper : AVirtualSubscriber
{
	public IControlBtnValue Value;

	protected override void _OnAwake() { }
	protected override void _OnSwitch(ISingleValue val) { Value = val as IControlBtnValue; }
	protected override void _OnSwitch(IListValue val) { }
	protected override void _OnRefresh() { }
}
