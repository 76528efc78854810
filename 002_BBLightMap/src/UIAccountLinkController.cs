/*
 * Links the account to Google or Facebook and shows which one is linked. OnEnable reads the saved
 * "LoginType", shows the matching indicator and signs out of the other providers. A Google attempt
 * goes from connect to connection result, then token load and LinkAccount; a Facebook attempt goes
 * from login with read permissions to AuthCallback and LinkAccount. Two flags allow one attempt at
 * a time and at most one server request per attempt. The provider is saved only after the server
 * accepts the link.
 */
using UnityEngine;
using System.Collections.Generic;

using Facebook.Unity;

public class UIAccountLinkController : MonoBehaviour {
	
	/// <summary>
	/// True from the start of an attempt until it fails or the server replies; while it is set,
	/// further attempts are ignored.
	/// </summary>
	bool LinkTry = false;
	
	[SerializeField]
	GameObject FacebookLinkObj;
	[SerializeField]
	GameObject GoogleLinkObj;

	/// <summary>
	/// Set when the link request goes out and cleared by the next attempt, so repeated token events
	/// send at most one request per attempt.
	/// </summary>
	bool sendPacket = false;

	/// <summary>
	/// Subscribed here and removed in OnDestroy, so Google events keep arriving while the object is
	/// disabled.
	/// </summary>
	void Start()
	{
		GooglePlayConnection.ActionConnectionResultReceived += GoogleConnectResultReceive;
		GooglePlayManager.ActionOAuthTokenLoaded += GoogleOAuthTokenLoaded;
	}
	void OnEnable()
	{
		// The saved value is the provider of the last successful link; a missing key reads as 0.
		eLoginType loginType = (eLoginType)PlayerPrefs.GetInt("LoginType");
		if(loginType == eLoginType.None)
		{
			GoogleLinkObj.SetActive(false);
			FacebookLinkObj.SetActive(false);
			FaceBookLogout();
			GoogleLogout();
		}
		else if(loginType == eLoginType.Google)
		{
			GoogleLinkObj.SetActive(true);
			FacebookLinkObj.SetActive(false);
			FaceBookLogout();
		}
		else if(loginType == eLoginType.Facebook)
		{
			GoogleLinkObj.SetActive(false);
			FacebookLinkObj.SetActive(true);
			GoogleLogout();
		}
	}

	void OnDestroy()
	{
		GooglePlayConnection.ActionConnectionResultReceived -= GoogleConnectResultReceive;
		GooglePlayManager.ActionOAuthTokenLoaded -= GoogleOAuthTokenLoaded;
	}

	/// <summary>
	/// On a successful connection the OAuth token is requested and arrives in
	/// GoogleOAuthTokenLoaded; on failure the attempt ends with a failure message.
	/// </summary>
	void GoogleConnectResultReceive(GooglePlayConnectionResult result)
	{
		if(result.IsSuccess)
		{
			SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.LoadToken();
		}
		else
		{
			LinkTry = false;
			M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.AccountLinkFail);
		}
	}

	void GoogleOAuthTokenLoaded(string token)
	{
		LinkAccount(eLoginType.Google, token);
	}

	public void GoogleLogin()
	{
		if(PlayerPrefs.GetInt("LoginType") == (int)eLoginType.Google)
			return;

		if(LinkTry)
			return;

		LinkTry = true;
		sendPacket = false;

		if(GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED)
		{
			SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Connect();
		}

	}
	public void GoogleLogout()
	{
		if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
		{
			SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Disconnect();
		}
	}
	public void FacebookLogin()
	{
		if(PlayerPrefs.GetInt("LoginType") == (int)eLoginType.Facebook)
			return;

		if(LinkTry)
			return;


		LinkTry = true;
		sendPacket = false;


		List<string> permissions = new List<string>();

		permissions.Add("public_profile");
		permissions.Add("email");
		permissions.Add("user_friends");
		
		// The attempt continues in AuthCallback.
		FB.LogInWithReadPermissions(permissions, AuthCallback);
	}
	
	void AuthCallback(ILoginResult result)
	{
		// Success is judged by FB.IsLoggedIn rather than by the result object, so a cancelled
		// login ends the attempt with a failure message.
		if (FB.IsLoggedIn) 
		{
			// Proceed with a S2S
			AccessToken token = AccessToken.CurrentAccessToken;
			LinkAccount(eLoginType.Facebook, token.TokenString);
		}
		else
		{
			LinkTry = false;
			M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.AccountLinkFail);
		}
	}

	public void FaceBookLogout()
	{
		if(FB.IsLoggedIn)
		{
			FB.LogOut();
		}
	}

	/// <summary>
	/// Called from both providers' flows, but sends only once per attempt.
	/// </summary>
	void LinkAccount(eLoginType type, string token)
	{
		if(sendPacket)
			return;

		sendPacket = true;
		BBNet.handler.ReqLinkAccountRes((uint)type, token, delegate(bool b)
		{
			if(b)
			{
				if(type == eLoginType.Google)
				{
					GoogleLinkObj.SetActive(true);
					FacebookLinkObj.SetActive(false);
					FaceBookLogout();
				}
				else if(type == eLoginType.Facebook)
				{
					FacebookLinkObj.SetActive(true);
					GoogleLinkObj.SetActive(false);
					GoogleLogout();
				}

				// Saved only on success, so OnEnable and the login guards see the newly linked
				// provider.
				PlayerPrefs.SetInt("LoginType", (int)type);
			}
			else
			{
				// Signs out of the provider that was tried, so the next attempt starts from a
				// fresh sign-in.
				if(type == eLoginType.Google)
				{
					GoogleLogout();
				}
				else if(type == eLoginType.Facebook)
				{
					FaceBookLogout();
				}
				M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.AccountLinkFail);
			}

			// Cleared after either outcome so that another attempt can start.
			LinkTry = false;
		});
	}
}
