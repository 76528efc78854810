/*
 * Matches joystick strokes against fixed sequences of cells. The mapper watches the joystick's
 * pressed state and, on each press or release, calls the grid handler's enter or leave, turning
 * the touch flicker off for the stroke. It then forwards the joystick every frame. Each command
 * records the cells pushed to it and expires on the first one out of order; it matches only when
 * its whole unitList was hit exactly. Each unit tests the segment from the joystick's last
 * position to its current one against its circle, so a fast move still hits the cells it passes
 * over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace UIJoystickCommand {
	[RequireComponent(typeof(BBJoystick))]
	public class UIJoystickGridCommMapper : AUIJoystickCommMapper
	{
		[SerializeField]AUIGridHandler	gridHandler;

		BBJoystick		joystick;
		bool			isOnCommanding_	;

		void Awake()
		{
			joystick = GetComponent<BBJoystick>();
		}

		#region Implementation
		public override void OnActivate ()
		{
		}
		public override void OnDeactivate ()
		{
		}

		#region Guide Module
		public override void OnStartGuide(int comm_index)
		{
			gridHandler.OnStartGuideCommand(comm_index);
		}
		public override void OnStopGuide()
		{
			gridHandler.OnStopGuideCommand();
		}
		#endregion

		protected override void OnUpdate ()
		{
			if(isOnCommanding_)
			{
				if(joystick.IsPressed == false)
				{
					gridHandler.OnLeaveCommand();
					isOnCommanding_ = false;
					MonoSingleton_Scene<BBTouch.TouchFlicker>.instance.SetEnable(true);
				}
			}
			else
			{
				if(joystick.IsPressed == true)
				{
					gridHandler.OnEnterCommand();
					isOnCommanding_ = true;
					MonoSingleton_Scene<BBTouch.TouchFlicker>.instance.SetEnable(false);
				}
			}

			// This runs after the press and release handling, so the frame in which the press
			// begins is already checked as part of the new stroke.
			gridHandler.OnUpdate(joystick);
	    }
		#endregion
	}

	public class UIJoystickGridCommand : MonoBehaviour
	{
		[SerializeField]bool			specified_	;
		[SerializeField]string			comm_name	=	string.Empty	;

		[SerializeField] bool			activated_	=	true	;

		public UIJoystickGridUnit[]		unitList	;

		List<UIJoystickGridUnit>		pushed_		;


		[System.NonSerialized,HideInInspector]
		public short					SlotIndex	;

		public string CName
		{
			get { return comm_name; }
		}

		public void OnSpecified()
		{
			specified_ = true;
		}

		public void OnSetActivate(bool b)
		{
			activated_ = b;
		}


		bool			expired_	=	false;

		void Awake()
		{
			specified_ = false;
			pushed_ = new List<UIJoystickGridUnit>();
		}

		#region Interaction
		public void OnClear()
		{
			expired_ = false;
			pushed_.Clear();
		}

		public void OnPush(UIJoystickGridUnit unit)
		{
			// An unspecified or deactivated command expires on its first push and never matches.
			if(specified_ == false || activated_ == false)
			{
				expired_ = true;
			}
			if(expired_)	return;

			pushed_.Add(unit);

			// With a unitList of A,B, the pushes A,B,C expire on C, and A,C expires at C because
			// index 1 must be B.
			if(pushed_.Count > unitList.Length)
			{
				expired_ = true;
				return;
			}

			if(unitList[pushed_.Count-1] != unit)
			{
				expired_ = true;
				return;
			}
		}

		public bool OnLeaveCommand()
		{
			// Matches only when every unit in unitList was pushed in order; an empty unitList
			// never matches.
			if(specified_ == false || expired_ == true)	return false;

			if(pushed_.Count == 0 || pushed_.Count != unitList.Length)
			{
				return false;
			}

			return true;
		}

		// return 이 true 면 스킬 발동임
		public bool OnLaunch()
		{
			if(specified_ == false || expired_ == true)	return false;

			if(pushed_.Count == 0 || pushed_.Count != unitList.Length)
			{
				return false;
			}

			// Reports the slot to the input manager directly, with no consumption callback.
			MonoSingleton_Scene<InputManager>.instance.OnEnterJoystickCommand(SlotIndex, null);

			return true;
		}
		#endregion

		#region Guide Module
		public void OnGuideStart()
		{
			if(specified_ == false)	return;

			Debug.LogError("OnGuide");
			StartCoroutine(_Guide());
		}

		public void OnGuideClear()
		{
			if(specified_ == false)	return;

			Debug.LogError("ClearGuide");
			StopAllCoroutines();

			for(int i = 0; i < unitList.Length; i++)
			{
				unitList[i].OnClearGuide();
			}
		}

		/// <summary>
		/// Lights each unit in turn every 0.1 unscaled seconds, waits 0.3, then loops until
		/// OnGuideClear stops it. Unscaled time keeps it running when timeScale is 0.
		/// </summary>
		IEnumerator _Guide()
		{
			int	unit_count = unitList.Length;
			while(true)
			{
				for(int i = 0; i < unit_count; i++)
				{
					unitList[i].OnStartGuide();

					float enter_time = Time.unscaledTime;
					while(0.1f > (Time.unscaledTime - enter_time))
					{
						yield return 0;
					}
				}

				float enter_wait_time = Time.unscaledTime;
				while(0.3f > (Time.unscaledTime - enter_wait_time))
				{
					yield return 0;
				}
			}
		}
		#endregion
	}

	public class UIJoystickGridUnit : MonoBehaviour
	{
		[SerializeField]AUIJoystickGridDisplayer		displayer_	;

		/// <summary>
		/// checked_ keeps one cell from counting twice in a stroke; a reset or clear makes it count
		/// again.
		/// </summary>
		bool		checked_		=	false;
		[SerializeField]float		radius_		=	1	;
		Vector2		pos_			=	Vector2.zero	;
		void Awake()
		{
			// The hit circle's centre is taken once from the local position, so moving the cell
			// later does not move its circle.
			pos_ = new Vector2(transform.localPosition.x, transform.localPosition.y);
		}

		#region Interaction
		public void OnReset()
		{
			if(displayer_ != null)	displayer_.OnReset();

			checked_ = false;
		}


		public void OnClear(bool succ)
		{
			if(displayer_ != null)	displayer_.OnClear(checked_ && succ);

			checked_ = false;
		}

		#region Guide Module
		public void OnStartGuide()
		{
			if(displayer_ != null)	displayer_.OnStartGuide();
	    }

		public void OnClearGuide()
		{
			if(displayer_ != null)	displayer_.OnClearGuide();
		}
		#endregion

		public bool OnCheck( BBJoystick joystick, int seq )
		{
			if(checked_)	return false;

			var isChecked = does_line_segment_intersect_sphere(joystick.Last_positionReal, joystick.PositionReal, pos_, radius_);
			if(isChecked)
			{
				checked_ = true;

				if(displayer_ != null)	displayer_.OnCheck(seq);
				return checked_;
			}
			return false;
		}

		bool does_line_segment_intersect_sphere (Vector2 line_segment_start, Vector2 line_segment_end, Vector2 sphere_center, float sphere_radius)
		{
			// C is the start point relative to the centre; a start already inside the circle
			// counts as a hit.
			Vector2 C = line_segment_start - sphere_center;
			float r2 = sphere_radius * sphere_radius;

			float c_magSqr = Vector3.Dot(C, C);
			float cc = c_magSqr - r2;
			if( cc <= 0)	// 더 작은 값으로 체크함
			{
				return true;
			}

			Vector2 V = line_segment_end - line_segment_start;
			float v_mag = V.magnitude;
			if(v_mag == 0)
			{
				return false;
			}
			Vector2 norm_V = V / v_mag;

			float C_dot_V = Vector3.Dot(C, norm_V);
			// A positive projection means the segment points away from the centre, so it cannot
			// enter the circle.
			if(C_dot_V > 0)
			{
				return false;
			}

			// d is half the chord. The segment hits when either crossing distance falls within
			// 0..v_mag; when the line misses the circle the root is NaN and both tests fail. For
			// example, a start of (-3,0), an end of (0,0) and a radius of 1 give C·V = -3, cc = 8
			// and d = 1, so the crossings are at 4 and 2; 2 ≤ 3, so it hits.
			float d = Mathf.Sqrt((C_dot_V * C_dot_V) - cc);

			// Line - Circle Collision
			float ccd_l = -C_dot_V + d;
			// 중심이 벗어나있는 곳
			if(0 <= ccd_l && ccd_l <= v_mag)
			{
				return true;
			}

			float ccd_r = -C_dot_V - d;
			// 중심이 이미 안에 들어가 있음
			if(0 <= ccd_r && ccd_r <= v_mag)
			{
				return true;
			}

			return false;
		}
	}
	#endregion
}
