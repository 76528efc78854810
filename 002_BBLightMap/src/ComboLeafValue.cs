/*
 * A plain object, not a component, holding a character index with a combo index and level. The
 * constructor sets all three fields, and both listener methods leave go untouched.
 */
using UnityEngine;

public class ComboLeafValue : ISingleValue
{
    public uint CharacterIndex_;
    public uint ComboIndex_;
    public uint ComboLevel_;

    public ComboLeafValue(uint characterIndex, uint comboIndex, uint comboLevel)
    {
        CharacterIndex_ = characterIndex;
        ComboIndex_ = comboIndex;
        ComboLevel_ = comboLevel;
    }

    public void AddListener(GameObject go)
    {
    }

    public void RemoveListener(GameObject go)
    {
    }
}
