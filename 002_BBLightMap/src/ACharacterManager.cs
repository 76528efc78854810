using UnityEngine;
using BBPassiveCard;

/// <summary>
/// A character's root script. Its attribute data and passive-card handler are the components of
/// those kinds on the same object.
/// </summary>
public class ACharacterManager : MonoBehaviour
{
    public IAttribute Attribute { get { return GetComponent<IAttribute>(); } }
    public APassiveHandler passiveHandler { get { return GetComponent<APassiveHandler>(); } }
}
