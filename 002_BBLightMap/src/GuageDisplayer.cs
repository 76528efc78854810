/*
 * Draws perfect and good zones as two pairs of filled NGUI textures around a centre angle, and
 * judges whether a 0-to-1 gauge ratio falls inside them. Setup must run before IsSuccess, because
 * the zone widths come from the ratios that Setup caches. Awake looks up the children named left
 * and right under each root.
 */
using UnityEngine;

public class GuageDisplayer : MonoBehaviour {
	[SerializeField]Transform		perfect_root;
	UITexture						perfect_left;
	UITexture						perfect_right;
	
	[SerializeField]Transform		good_root;
	UITexture						good_left;
	UITexture						good_right;
	
	float							perfectRatio_;
	float							goodRatio_;

	[SerializeField]float		center_angle = 60f;

	[SerializeField]float		test_ratio = 0.1f;

	[SerializeField] bool		test;

	void Awake()
	{
		perfect_left = perfect_root.Find("left").GetComponent<UITexture>();
		perfect_right = perfect_root.Find("right").GetComponent<UITexture>();

		good_left = good_root.Find("left").GetComponent<UITexture>();
		good_right = good_root.Find("right").GetComponent<UITexture>();
	}

	// NGUI 에서 왼쪽, 오른쪽 기준은 대칭
	public bool IsSuccess(float ratio, out bool isPerfect)
	{
		isPerfect = false;

		// Both zones are centred on center_angle/90. With the default of 60 and a good ratio of
		// 0.2, good spans about 0.567 to 0.767.
		float goodMin = (center_angle/90f - goodRatio_/2f);
		float goodMax = (center_angle/90f + goodRatio_/2f);

		float perfectMin = (center_angle/90f - perfectRatio_/2f);
		float perfectMax = (center_angle/90f + perfectRatio_/2f);

		if(perfectMin <= ratio && perfectMax >= ratio)
		{
			isPerfect = true;
			return true;
		}

		if(goodMin <= ratio && goodMax >= ratio)
		{
			return true;
		}

		return false;
	}

	public void Setup(float perfectRatio, float goodRatio)
	{
		// A zone is redrawn only when its width changes. The fields start at 0, so a first call
		// with 0 draws nothing.
		if(perfectRatio_ != perfectRatio)
		{
			perfectRatio_ = perfectRatio;
			_Setup(perfectRatio, perfect_root, perfect_left, perfect_right);
		}

		if(goodRatio_ != goodRatio)
		{
			goodRatio_ = goodRatio;
			_Setup(goodRatio, good_root, good_left, good_right);
		}
	}
	void _Setup(float ratio, Transform root, UITexture left, UITexture right)
	{
		left.transform.localRotation = Quaternion.Euler(0, 0, 45f*ratio);
		right.transform.localRotation = Quaternion.Euler(0, 0, -45f*ratio+90);

		root.localRotation = Quaternion.Euler(0, 0, center_angle*-1f);

		float addition = ratio * 0.7f;

		left.fillAmount = (addition + 3f)/4f;
		right.fillAmount = addition/4f;
	}
}
