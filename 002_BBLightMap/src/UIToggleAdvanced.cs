/// <summary>
/// A toggle that can be kept from being switched on (SetBlockTrue); switching off stays free.
/// </summary>
public class UIToggleAdvanced : UIToggle
{
    bool blockTrue_;

    public void SetBlockTrue(bool block) { blockTrue_ = block; }

    void OnClick()
    {
        if (enabled && (value || !blockTrue_)) value = !value;
    }
}
