/*
 * Axis input contract: current and real positions, last real position, a pressed flag and an
 * update hook.
 */
using UnityEngine;

public interface BBJoystickAxis
{
    Vector2 Position { get; }
    Vector2 PositionReal { get; }
    Vector2 Last_positionReal { get; }
    bool IsPressed { get; }

    void OnUpdate();
}
