/*
 * Component value holding an attack-sign option, None or Crash, exposed read-only through Opt;
 * Create attaches a fresh instance to a given GameObject.
 */
using UnityEngine;

public class AttackSignValue : ASingleValue, IAttackSignValue, ISingleValue, IStoreValue
{
	public enum Option
	{
		None,
		Crash
	}

	public AttackSignValue.Option opt_;

	public AttackSignValue.Option Opt
	{
		get
		{
			return this.opt_;
		}
	}

	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<AttackSignValue>();
	}

	public void SetAttackInfo(IHitInfo info)
	{
	}
}
