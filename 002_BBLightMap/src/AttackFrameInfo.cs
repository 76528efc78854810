/// <summary>
/// The frame timing of one attack speed class: the table's frames plus the modifier's.
/// </summary>
[System.Serializable]
public class AttackFrameInfo
{
	public float readyFrame;
	public float introFrame;
	public float outroFrame;
	public float recoverFrame;
	public float moveNattackRange;
	public float attackRange;

	public void SetReadyFrame(float tableFrame, float modFrame) { readyFrame = tableFrame + modFrame; }
	public void SetIntroFrame(float frame) { introFrame = frame; }
	public void SetOutroFrame(float frame) { outroFrame = frame; }
	public void SetRecoverFrame(float tableFrame, float modFrame) { recoverFrame = tableFrame + modFrame; }
}
