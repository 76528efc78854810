using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the popups that are open, in the order they opened; each popup's
/// PopupObjectActiveStageSender reports it.
/// </summary>
public class UIPopupManager : MonoSingleton_Scene<UIPopupManager>
{
    List<GameObject> popups_ = new List<GameObject>();

    public void OnPopupObj(GameObject go)
    {
        if (!popups_.Contains(go)) popups_.Add(go);
    }

    public void OffPopup(GameObject go)
    {
        popups_.Remove(go);
    }
}
