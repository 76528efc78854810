/// <summary>The attack controls' state: the command played, the next spin command and its cancel window.</summary>
public class ControlBtnValue : ASingleValue, IControlBtnValue
{
	public int ComboCount_;
	public int ComboCount { get { return ComboCount_; } }
	public CommandType CurrCommand_ = CommandType.None;
	public CommandType CurrCommand { get { return CurrCommand_; } }
	public CommandType NextSpinCommand_ = CommandType.None;
	public CommandType NextSpinCommand { get { return NextSpinCommand_; } }
	public bool IsCancelCommandOn_;
	public bool IsCancelCommandOn { get { return IsCancelCommandOn_; } }
	/// <summary>The speed of the timing gauge's marker.</summary>
	public float SpeedBalance_ = 1f;
	public float SpeedBalance { get { return SpeedBalance_; } }
	public int ComboSeq_;
	public int ComboSeq { get { return ComboSeq_; } }
	public bool IsCanceled_;
	public bool IsCanceled { get { return IsCanceled_; } }
}
