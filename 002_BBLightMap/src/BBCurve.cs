/*
 * Pairs an Inspector-set name with an AnimationCurve and returns the curve's value at x.
 */
using UnityEngine;

public class BBCurve : MonoBehaviour {

	[SerializeField]
	private string name_;
	[SerializeField]
	private AnimationCurve curve_;
	
	
	public string Name
	{
		get
		{
			return name_;
		}
	}
	
	public float Evaluate( float x	)
	{
		return curve_.Evaluate(x);
	}
}
