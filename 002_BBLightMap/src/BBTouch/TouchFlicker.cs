using System.Collections.Generic;
using UnityEngine;

namespace BBTouch
{
	/// <summary>
	/// Finds the flicks of each frame: a touch that ends at least minDistance from where it began.
	/// Each is told by the screen half it began in and its direction in eight steps. TouchList holds
	/// this frame's flicks; while disabled there are none.
	/// </summary>
	public class TouchFlicker : MonoSingleton_Scene<TouchFlicker>
	{
		public struct Flick
		{
			public SideType Side;
			public DirType Direction;
		}

		[SerializeField] float minDistance = 30f;

		bool enable_ = true;
		readonly List<Vector2> began_ = new List<Vector2>();
		readonly List<Flick> flicks_ = new List<Flick>();

		public List<Flick> TouchList { get { return flicks_; } }

		public void SetEnable(bool b)
		{
			enable_ = b;
			began_.Clear();
		}

		void Update()
		{
			flicks_.Clear();
			if (!enable_) return;

			Touch[] touches = Input.touches;
			for (int i = 0; i < touches.Length; i++)
			{
				if (touches[i].phase == TouchPhase.Began)
				{
					while (began_.Count <= i) began_.Add(Vector2.zero);
					began_[i] = touches[i].position;
				}
				else if (touches[i].phase == TouchPhase.Ended && i < began_.Count)
				{
					Vector2 v = touches[i].position - began_[i];
					if (v.magnitude < minDistance) continue;

					// Degrees clockwise from up; DirType runs clockwise from Down in 45-degree steps.
					float angle = Vector3.Angle(Vector3.up, v);
					if (v.x < 0) angle = 360f - angle;
					int step = ((Mathf.RoundToInt((angle - 180f) / 45f) % 8) + 8) % 8;
					flicks_.Add(new Flick {
						Side = began_[i].x < Screen.width / 2 ? SideType.Left : SideType.Right,
						Direction = DirType.Down + step,
					});
				}
			}
		}
	}
}
