// Stand-in for Facebook: a share is not sent anywhere, it is recorded for the player to print.
using System.Collections.Generic;

public static class Facebook
{
	/// <summary>The posts shared, in order.</summary>
	public static readonly List<string> Posts = new List<string>();

	public static void Post(string caption, string description, int score)
	{
		Posts.Add(caption + ": " + description + " (" + score + " coins)");
	}
}
