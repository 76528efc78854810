using UnityEngine;

/// <summary>
/// The on-screen stick. NGUI's OnPress/OnDrag move it within radius of its centre (in the units
/// of the grid it lies on); Last_positionReal is where it was at the end of the last frame, so a
/// frame's movement is the segment from there to PositionReal.
/// </summary>
public class BBJoystick : MonoBehaviour, BBJoystickAxis
{
	[SerializeField] float radius = 1f;

	Vector2 position_;
	Vector2 last_;
	bool pressed_;

	public Vector2 Position { get { return position_ / radius; } }
	public Vector2 PositionReal { get { return position_; } }
	public Vector2 Last_positionReal { get { return last_; } }
	public bool IsPressed { get { return pressed_; } }

	void OnPress(bool isPressed)
	{
		pressed_ = isPressed;
		position_ = last_ = Vector2.zero;
	}

	void OnDrag(Vector2 delta)
	{
		if (!pressed_) return;
		position_ += delta;
		if (position_.magnitude > radius) position_ = position_ / position_.magnitude * radius;
	}

	void LateUpdate()
	{
		OnUpdate();
	}

	public void OnUpdate()
	{
		last_ = position_;
	}
}
