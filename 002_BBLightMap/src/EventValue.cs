/// <summary>
/// A Unity component with a single IsRunning flag, false until other code sets IsRunning_, read
/// through IEventValue.
/// </summary>
public class EventValue : ASingleValue, IEventValue
{
    #region EventValue
    public bool IsRunning_ = false;

    #region implement IEventValue
    public bool IsRunning { get { return IsRunning_; } }

    #endregion

    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<EventValue>();
    }
}
