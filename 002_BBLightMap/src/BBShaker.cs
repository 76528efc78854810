/*
 * Until duration runs out, each frame flips the object between origin plus and minus amplitude on
 * local x, counting in unscaled time so Time.timeScale has no effect; OnShake mid-shake restarts
 * the full duration.
 */
using UnityEngine;

/// <summary>Shakes its object sideways for a moment; OnReset puts it back.</summary>
public class BBShaker : MonoBehaviour
{
	[SerializeField] float amplitude = 10f;
	[SerializeField] float duration = 0.3f;

	Vector3 origin_;
	float left_;
	bool right_;

	void Awake()
	{
		origin_ = transform.localPosition;
	}

	public void OnShake()
	{
		left_ = duration;
	}

	public void OnReset()
	{
		left_ = 0f;
		transform.localPosition = origin_;
	}

	void Update()
	{
		if (left_ <= 0f) return;
		left_ -= Time.unscaledDeltaTime;
		if (left_ <= 0f) OnReset();
		else
		{
			right_ = !right_;
			transform.localPosition = origin_ + Vector3.right * (right_ ? amplitude : -amplitude);
		}
	}
}
