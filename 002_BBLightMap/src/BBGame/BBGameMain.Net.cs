using System.Collections.Generic;
using UnityEngine;

namespace BBGame
{
	/// <summary>The battle main: its networked game, when the battle is played over the network.</summary>
	public partial class BBGameMain : MonoSingleton_Scene<BBGameMain>
	{
		public NetGameInstance netInstance;
	}

	public class NetGameInstance : MonoBehaviour
	{
		public NetGameHandler netGameHandler;
	}

	/// <summary>The players of a networked battle.</summary>
	public class NetGameHandler : MonoBehaviour
	{
		public List<NetGamePlayer> PlayerList = new List<NetGamePlayer>();
	}

	public class NetPlayerWrapper : MonoBehaviour
	{
		public uint Uid;
	}

	/// <summary>A player of a networked battle; its character reads the owner's input once linked.</summary>
	public class NetGamePlayer : MonoBehaviour
	{
		public NetPlayerWrapper NetPlayerWrapper;

		public IPlayerInput OwnerInput { get; private set; }

		public void ActivateOwner(IPlayerInput input)
		{
			OwnerInput = input;
		}
	}
}
