using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Carries out the Facebook requests that the buttons raise as flags: log in, log out, invite and
/// share.
/// </summary>
public class FbScript : MonoBehaviour {

	public static bool isFbConnected, fbLogin, fbLogout, fbInvite, fbShare;

	void Start () {
		if(!FB.IsInitialized)
		{
			FB.Init();
		}
		isFbConnected = FB.IsLoggedIn;
	}

	void Update () {
		if(fbLogin)
		{
			fbLogin = false;
			FB.LogInWithReadPermissions(new List<string>() { "public_profile" }, AuthCallback);
		}
		if(fbLogout)
		{
			fbLogout = false;
			FB.LogOut();
			isFbConnected = FB.IsLoggedIn;
		}
		if(fbInvite)
		{
			fbInvite = false;
			FB.AppRequest("Come and run with me!");
		}
		if(fbShare)
		{
			fbShare = false;
			FB.ShareLink("My best run", "My best distance is " + ((int)PlayerPrefs.GetFloat("HighScore")).ToString());
		}
	}

	void AuthCallback()
	{
		isFbConnected = FB.IsLoggedIn;
	}
}
