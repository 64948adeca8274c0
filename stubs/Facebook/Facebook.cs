// Stand-in for Facebook: sign-in gives the user of the settings FACEBOOK_USER_ID and
// FACEBOOK_USER_NAME, and a share is not sent anywhere, it is recorded for the player to print.
using System;
using System.Collections.Generic;

public static class Facebook
{
	public static string UserId = Environment.GetEnvironmentVariable("FACEBOOK_USER_ID") ?? "100000000000001";
	public static string UserName = Environment.GetEnvironmentVariable("FACEBOOK_USER_NAME") ?? "Stand-in Player";

	/// <summary>Signs the user in; false when the sign-in did not succeed.</summary>
	public static bool Login(out string userId, out string userName)
	{
		userId = UserId;
		userName = UserName;
		return !string.IsNullOrEmpty(userId);
	}

	/// <summary>The posts shared, in order.</summary>
	public static readonly List<string> Posts = new List<string>();

	public static void Post(string caption, string description, int score)
	{
		Posts.Add(caption + ": " + description + " (" + score + " coins)");
	}
}
