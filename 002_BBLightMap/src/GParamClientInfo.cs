/*
 * Inspector-filled client parameters exposed through IGParamClientInfo: account name, password,
 * version, build version and session id, each a read-only property that returns its public backing
 * field.
 */
using System;
using UnityEngine;

public class GParamClientInfo : MonoBehaviour, IGParamClientInfo, IGParam
{
	public ulong Version_;

	public ulong BuildVersion_;

	public ulong SessionID_;

	public string ACCOUNT_ = "sample_user";

	public string PASSWORD_ = "YOUR_PASSWORD";

	public string ACCOUNT
	{
		get
		{
			return this.ACCOUNT_;
		}
	}

	public string PASSWORD
	{
		get
		{
			return this.PASSWORD_;
		}
	}

	public ulong Version
	{
		get
		{
			return this.Version_;
		}
	}

	public ulong BuildVersion
	{
		get
		{
			return this.BuildVersion_;
		}
	}

	public ulong SessionID
	{
		get
		{
			return this.SessionID_;
		}
	}
}
