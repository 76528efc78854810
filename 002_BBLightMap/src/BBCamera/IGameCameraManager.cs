/*
 * Camera contract: expose the main camera, toggle activation, and tag the default view, the
 * player, an enemy or a character.
 */
using UnityEngine;

namespace BBCamera
{
    public interface IGameCameraManager
    {
        Camera MainCam { get; }
        void SetCamActivate(bool b);
        void OnSwitched(bool b);
        void TagOnDefault();
        void TagOnPlayer();
        void TagOnEnemy(GameObject owner);
        void TagOnCharacter(GameObject owner);

    }
}
