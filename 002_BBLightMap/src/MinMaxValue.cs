/*
 * Serializable pair holding a rounded min and max. It is filled by parsing "a/b" or "a~b" text,
 * and read back as a random roll, an armor-adjusted roll or the midpoint.
 */
using System;
using UnityEngine;

[Serializable]
public struct MinMaxValue
{
	// default value
	float minVal_;
	float maxVal_;
	
	// min, max property
	public float min
	{
		// Every assignment rounds to the nearest whole number, so Set("2.4/7.6") stores 2 and 8.
		set{ minVal_ = Mathf.Round(value); }
		get{  return minVal_; }
	}
	public float max
	{
		set{ maxVal_ = Mathf.Round(value); }
		get{  return maxVal_; }
	}

	public void SetCurved(string min_dat, string max_dat, float evaluated_ratio)
	{
		var min_parts = min_dat.Split(new char[] { '/', '~' });
		var max_parts = max_dat.Split(new char[] { '/', '~' });
		// A negative ratio only scales the min_dat pair down, with the factor clamped to 0..1.
		// Ratio -0.5 on "10/20" gives 5 and 10, and ratio -1 or below gives 0 and 0.
		if(evaluated_ratio < 0)
		{
			min = float.Parse(min_parts[0]) * Mathf.Clamp(1f + evaluated_ratio, 0f, 1f);
			max = float.Parse(min_parts[1]) * Mathf.Clamp(1f + evaluated_ratio, 0f, 1f);
		}
		else 
		{
			// Otherwise each end is interpolated from min_dat toward max_dat. "10/20" and "30/60"
			// at ratio 0.5 give 20 and 40, and ratios above 1 extrapolate past max_dat.
			min = float.Parse(min_parts[0]) + (float.Parse(max_parts[0]) - float.Parse(min_parts[0]))*evaluated_ratio;	
			max = float.Parse(min_parts[1]) + (float.Parse(max_parts[1]) - float.Parse(min_parts[1]))*evaluated_ratio;
		}
	}
	// setting method
	public void Set(string dat, float coef = 1.0f)
	{
		// Both '/' and '~' split, so "3~9" and "3/9" parse alike; any parts after the second are
		// not read.
		var parts = dat.Split(new char[] { '/', '~' });
		
		min = float.Parse(parts[0]) * coef;
		max = float.Parse(parts[1]) * coef;
	}
	public void Set(string min, string max, float coef = 1.0f)
	{
		this.min = float.Parse (min) * coef;
		this.max = float.Parse (max) * coef;
	}
	public void Set(MinMaxValue val, float coef = 1.0f)
	{
		this.min = val.min * coef;
		this.max = val.max * coef;
	}
	
	// Get methods
	public float GetValue()
	{
		return UnityEngine.Random.Range(minVal_, maxVal_);
	}
	public float GetValue(float additionalDmg, float deff_armor = 0, float concentration = 0)
	{
		// Armor lowers only the top of the range, never below min, and concentration lifts the
		// bottom toward that top. With 10/20, armor 5 and concentration 0.5, the top is 15 and the
		// bottom 12.5. additionalDmg then shifts both, and the roll is floored at 0.
		float realMaxDamage = Mathf.Max(minVal_, maxVal_ - deff_armor);
		float realMinDamage = Mathf.Min(realMaxDamage, minVal_ + (realMaxDamage - minVal_)*concentration);

		return Mathf.Max(0f, UnityEngine.Random.Range(realMinDamage + additionalDmg, realMaxDamage + additionalDmg));
	}
	
	public float GetAverage()
	{
		return (minVal_ + maxVal_) * 0.5f;
	}
}
