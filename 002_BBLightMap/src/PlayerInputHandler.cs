/*
 * Component that disables itself in Awake, before its first frame.
 */
using UnityEngine;


public class PlayerInputHandler : MonoBehaviour
{
    void Awake()
    {
        enabled = false;
    }
    
    public void Initialize(GameObject model, IPlayerInput input)
    {
    }
}
