using UnityEngine;

/// <summary>
/// The follow camera of a model: it runs only while activated.
/// </summary>
public class SmoothFollower : MonoBehaviour
{
    public void OnActivated() { enabled = true; }
    public void OnDeactivated() { enabled = false; }
}
