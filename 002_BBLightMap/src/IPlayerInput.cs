/// <summary>What a character reads of its input, local, AI or networked.</summary>
public interface IPlayerInput
{
    bool IsActive { get; }
    void SetActiveInput(bool b);
    int GetSigMask(APlayerInput.SideType t);
    bool IsState(APlayerInput.SigType t, APlayerInput.SideType st);
    bool IsState(APlayerInput.SigType t, APlayerInput.SideType st, out short opt);
    void OnConsume(APlayerInput.SigType t, APlayerInput.SideType st);
    void OnClear();
}
