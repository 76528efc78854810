/*
 * Holds a signed NewInfoCount_ as a component. Create adds a new instance whose count starts at 0,
 * and nothing here keeps the count non-negative.
 */
using ElsaTec.CSValueList;

public class MainNewInfoCountValue : ASingleValue, IMainNewInfoCountValue
{
    public int NewInfoCount_;
    public int NewInfoCount { get { return NewInfoCount_; } }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MainNewInfoCountValue>();
    }
}
