/// <summary>
/// A Unity component holding the RealyExit flag, false by default, set through the public field and
/// read through IExitGameValue.
/// </summary>
public class ExitGameValue : ASingleValue, IExitGameValue
{
    #region ExitGame

    public bool RealyExit_ = false;

    #region implement IExitGameValue

    public bool RealyExit { get { return RealyExit_; } }

    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<ExitGameValue>();
    }
}
