// Stand-in for the Unity engine: input, saved preferences, log, device, resources and WWW.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>A tap or key counts for the one frame after the player gave it.</summary>
	public static class Input
	{
		static bool pressed;
		static Vector3 pressedAt;
		static string pressedKey;
		static bool down;
		static string key;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }

		public static bool GetKey(string name) { return key == name; }

		internal static void Press(Vector3 at)
		{
			pressed = true;
			pressedAt = at;
		}

		internal static void PressKey(string name) { pressedKey = name; }

		internal static void NextFrame()
		{
			down = pressed;
			if (pressed)
				mousePosition = pressedAt;
			key = pressedKey;
			pressed = false;
			pressedKey = null;
		}

		internal static void Clear()
		{
			pressed = down = false;
			pressedKey = key = null;
			mousePosition = new Vector3();
		}
	}

	/// <summary>Kept in memory; a missing key gives 0 or "".</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log.WriteLine(message); }
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork,
	}

	public enum iPhoneNetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork,
	}

	public static class Application
	{
		public static NetworkReachability internetReachability { get { return Engine.Reachability; } }
		public static void OpenURL(string url) { Engine.Opened.Add(url); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class iPhoneSettings
	{
		public static iPhoneNetworkReachability internetReachability { get { return (iPhoneNetworkReachability)Engine.Reachability; } }
		public static string uniqueIdentifier { get { return Engine.DeviceId; } }
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 1136;
	}

	public static class Resources
	{
		/// <summary>A blank texture named by its path.</summary>
		public static Object Load(string path) { return new Texture2D(1, 1) { name = path }; }
	}

	public static class Random
	{
		public static int Range(int min, int max) { return Engine.random.Next(min, max); }
	}

	/// <summary>
	/// A real HTTP GET of its address, through the standard proxy setting (http_proxy); text is ""
	/// until it is done, and stays "" when it fails.
	/// </summary>
	public class WWW
	{
		volatile bool done;
		string body = "";
		public string error;

		public WWW(string url)
		{
			Task.Run(async () =>
			{
				using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				try { body = await client.GetStringAsync(url); }
				catch (Exception e) { error = e.Message; }
				done = true;
			});
		}

		public bool isDone { get { return done; } }
		public string text { get { return done ? body : ""; } }

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}
}
