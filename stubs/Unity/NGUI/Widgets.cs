// Stand-in for NGUI's widgets (NGUI UI add-on): UILabel (text), UISprite (spriteName, color),
// UITexture (fillAmount), UIInput (value), UIButton (isEnabled, onClick), UIToggle
// (value, onChange). Nothing is drawn; each keeps what the scripts set so the host can read it.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text { get; set; } = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName { get; set; } = "";
    public Color color { get; set; } = Color.white;
}

public class UITexture : MonoBehaviour
{
    float fillAmount_ = 1f;
    public float fillAmount { get { return fillAmount_; } set { fillAmount_ = Mathf.Clamp(value, 0f, 1f); } }
}

public class UIInput : MonoBehaviour
{
    public string value { get; set; } = "";
}

/// <summary>A button: a click (the OnClick message, sent by the host as NGUI's camera would) runs onClick while it is enabled.</summary>
public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    bool isEnabled_ = true;
    public bool isEnabled { get { return enabled && isEnabled_; } set { isEnabled_ = value; } }

    void OnClick()
    {
        if (isEnabled) EventDelegate.Execute(onClick);
    }
}

/// <summary>A check box: a click flips value; a change runs onChange.</summary>
public class UIToggle : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool value_;
    public bool value
    {
        get { return value_; }
        set
        {
            if (value_ == value) return;
            value_ = value;
            EventDelegate.Execute(onChange);
        }
    }

    void OnClick()
    {
        if (enabled) value = !value;
    }
}
