/*
 * Visual feedback for one grid cell. The abstract base forwards Unity's Awake and Start to
 * overridable hooks and declares the reset, clear, check and guide callbacks that a grid unit
 * drives. The simple displayer shows every state by tinting one sprite. The Ver1 displayer
 * switches separate check, success, failure and guide sprites on and off, and scales a root
 * transform by the order in which the cell was touched.
 */
using UnityEngine;

public abstract class AUIJoystickGridDisplayer : MonoBehaviour {
	

	#region Unity Function
	/// <summary>
	/// Awake and Start are private here, so subclasses customise them only through OnAwake and
	/// OnStart.
	/// </summary>
	void Awake()
	{
		OnAwake();
	}

	void Start()
	{
		OnStart();
	}
	#endregion

	#region Subclass Function
	protected virtual void OnAwake() {}
	protected virtual void OnStart() {}
	#endregion

	public abstract void OnReset();
	/// <summary>
	/// The grid unit passes true only when its own cell was touched during a successful stroke.
	/// </summary>
	public abstract void OnClear(bool succ = false);

	public abstract void OnCheck(int seq);
	public abstract void OnStartGuide();
	public abstract void OnClearGuide();
}

public class GridSimpleDisplayer : AUIJoystickGridDisplayer
{
	[SerializeField]UISprite	sprite_	;


	#region Impliment
	protected override void OnStart()
	{
		sprite_.color = Color.white;
	}

	public override void OnReset()
	{
		sprite_.color = Color.white;
	}
	public override void OnClear(bool succ = false)
	{
		sprite_.color = Color.white;
	}

	public override void OnCheck(int seq)
	{
		sprite_.color = Color.red;
	}

	public override void OnStartGuide()
	{
		sprite_.color = Color.blue;
	}
	/// <summary>
	/// Clearing the guide keeps the blue tint; the next reset or clear sets the sprite back to
	/// white.
	/// </summary>
	public override void OnClearGuide ()
	{
		
	}
	#endregion
}

public class GridVer1Displayer : AUIJoystickGridDisplayer
{
	[SerializeField]UISprite	check_sprite_	;
	[SerializeField]UISprite	succ_sprite_	;
	[SerializeField]UISprite	fail_sprite_	;
	[SerializeField]UISprite	guide_sprite_	;
	[SerializeField]Transform	scaleRoot		;

	protected override void OnStart()
	{
		if(check_sprite_ != null)
		{
			check_sprite_.gameObject.SetActive(false);
		}

		if(succ_sprite_ != null)
		{
			succ_sprite_.gameObject.SetActive(false);
		}

		if(fail_sprite_ != null)
		{
			fail_sprite_.gameObject.SetActive(false);
		}


	}

	#region Impliment
	public override void OnReset()
	{
		if(check_sprite_ != null)
		{
			check_sprite_.gameObject.SetActive(false);
		}

		if(succ_sprite_ != null)
		{
			succ_sprite_.gameObject.SetActive(false);
		}

		if(fail_sprite_ != null)
		{
			fail_sprite_.gameObject.SetActive(false);
		}
	}

	public override void OnClear(bool succ = false)
	{
		if(succ)
		{
			if(succ_sprite_ != null)
			{
				if(scaleRoot != null)
				{
					scaleRoot.localScale = Vector3.one;
				}

				succ_sprite_.gameObject.SetActive(true);
			}
		}
		else
		{
			if(check_sprite_ != null)
			{
				// A failure is shown only for cells touched in this stroke, which an active check
				// sprite marks.
				if(check_sprite_.gameObject.activeSelf)
				{
					if(scaleRoot != null)
					{
						scaleRoot.localScale = Vector3.one;
					}

					if(fail_sprite_ != null)
					{
						fail_sprite_.gameObject.SetActive(true);
					}
				}
			}
		}

		if(check_sprite_ != null)
		{
			check_sprite_.gameObject.SetActive(false);
		}
	}

	public override void OnStartGuide()
	{
		if(guide_sprite_ != null)
		{
			if(scaleRoot != null)
			{
				scaleRoot.localScale = Vector3.one;
			}

			// Deactivating first makes the sprite go through activation again even when it is
			// already shown.
			guide_sprite_.gameObject.SetActive(false);
			guide_sprite_.gameObject.SetActive(true);
		}
	}
	public override void OnClearGuide()
	{
		if(guide_sprite_ != null)
		{
			if(scaleRoot != null)
			{
				scaleRoot.localScale = Vector3.one;
			}
			guide_sprite_.gameObject.SetActive(false);
		}
	}

	public override void OnCheck(int seq)
	{
		if(scaleRoot != null)
		{
			// Scale grows with touch order: seq 0 gives 0.5, seq 3 gives 1.0 and seq 6 gives 1.5.
			// Clear and guide calls set it back to one.
			scaleRoot.localScale = Vector3.one * (seq/6f + 0.5f);
		}

		if(check_sprite_ != null)
		{
			check_sprite_.gameObject.SetActive(true);
		}
	}
	#endregion
}
