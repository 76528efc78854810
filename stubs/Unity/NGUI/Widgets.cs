// Stand-in for NGUI's widgets (NGUI UI add-on): UILabel (text), UISprite (spriteName, color),
// UITexture (fillAmount), UIInput (value), UIButton (isEnabled), UIToggle (value). Nothing is
// drawn; each keeps what the scripts set so the host can read it.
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

/// <summary>A button: the scripts beside it take its clicks; it keeps whether it is enabled.</summary>
public class UIButton : MonoBehaviour
{
    bool isEnabled_ = true;
    public bool isEnabled { get { return enabled && isEnabled_; } set { isEnabled_ = value; } }
}

/// <summary>A check box: a click flips value.</summary>
public class UIToggle : MonoBehaviour
{
    public bool value { get; set; }

    void OnClick()
    {
        if (enabled) value = !value;
    }
}
