/*
 * Switches the playing camera follower on when this object is acquired and off when it is
 * released.
 */
using UnityEngine;

public class Rearranger_Model : APreLoaderRearranger {
    [SerializeField]
    SmoothFollower PlayingCamRoot;

    protected override void _OnAwake()
    {
    }

    protected override void _OnStart()
    {
    }

    public override void OnAccquired()
    {
        PlayingCamRoot.OnActivated();
    }

    public override void OnReleased()
    {
        PlayingCamRoot.OnDeactivated();
    }
}
