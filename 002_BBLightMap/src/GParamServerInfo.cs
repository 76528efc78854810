using System;
using UnityEngine;

/// <summary>
/// The master server to connect to: server names a line of the setting Resources/ServerInfo
/// ("eTest 127.0.0.1 7000": name, address, port); eNone, or a name the setting does not list, takes
/// its first line.
/// </summary>
public class GParamServerInfo : MonoBehaviour, IGParamServerInfo, IGParam
{
	public ConnectServer server;

	public string SERVERIP
	{
		get
		{
			return Entry()[1];
		}
	}

	public int PORT
	{
		get
		{
			return int.Parse(Entry()[2]);
		}
	}

	string[] Entry()
	{
		string[] first = null;
		foreach (string line in ((TextAsset)Resources.Load("ServerInfo")).text.Split('\n'))
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 3 || words[0].StartsWith("#")) continue;
			if (words[0] == server.ToString()) return words;
			if (first == null) first = words;
		}
		return first;
	}
}
