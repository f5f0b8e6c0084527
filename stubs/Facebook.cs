// Stand-in for the Facebook SDK for Unity: no network and no sign-in service. Logging in always
// succeeds; requests and shares are only printed.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn { get; internal set; }

		public static void Init ()
		{
			Console.WriteLine ("[FB] Init");
			IsInitialized = true;
		}

		public static void LogInWithReadPermissions (IEnumerable<string> permissions, Action callback)
		{
			Console.WriteLine ("[FB] LogIn " + string.Join (",", permissions));
			IsLoggedIn = true;
			callback ();
		}

		public static void LogOut ()
		{
			Console.WriteLine ("[FB] LogOut");
			IsLoggedIn = false;
		}

		public static void AppRequest (string message) => Console.WriteLine ("[FB] AppRequest " + message);

		public static void ShareLink (string contentTitle, string contentDescription) => Console.WriteLine ("[FB] ShareLink " + contentTitle + ": " + contentDescription);
	}
}
