using System.Collections.Generic;
using UnityEngine;

namespace BBEffect
{
	/// <summary>
	/// The material effects now showing on a character, in the order they came.
	/// </summary>
	public class MatEffManager : MonoBehaviour
	{
		public readonly List<ABBEffect_matbase> active = new List<ABBEffect_matbase>();

		public void OnAdd(ABBEffect_matbase eff)
		{
			if (!active.Contains(eff)) active.Add(eff);
		}

		public void OnRemove(ABBEffect_matbase eff)
		{
			active.Remove(eff);
		}
	}
}
