using UnityEngine;

namespace BBEffect
{
	/// <summary>
	/// A character's effect controller: effects are placed from its transform, and material effects
	/// register with its material manager (none when the character has no material effects).
	/// </summary>
	public class FxController : MonoBehaviour
	{
		[SerializeField]
		private MatEffManager matManager_;
		public MatEffManager MatManager { get { return matManager_; } }
	}
}
