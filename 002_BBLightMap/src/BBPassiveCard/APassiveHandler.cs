using UnityEngine;

namespace BBPassiveCard
{
	/// <summary>
	/// Holds what the equipped passive cards give the character now: flags, added values and
	/// immunities, read by the damage roll.
	/// </summary>
	public abstract class APassiveHandler : MonoBehaviour
	{
		public abstract IPassiveState IpassiveState { get; }
	}
}
