// The Unity player's part: builds the scene, loads it, runs frames in real time and takes typed
// commands, one a line, applied at the next frame.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Each command is one line of space-separated words. A line that matches none of these
	/// commands prints this text.
	/// </summary>
	const string Help = "commands: tap NAME | tap X Y | drag X Y | key escape | wait SECONDS | look | quit";
	static readonly string[] Panels =
	{
		"PayTable", "BuyCoinTable", "FbShareParent", "PopUpNonetworkLogin", "MiniGameTutorial", "MiniGame", "MGReady_Parent", "MG_GameOver",
		"FogPlane_0", "FogPayTableBuyCoin_0",
	};

	public static void Main()
	{
		// AutoFlush writes each log line to disk at once, so the log is complete even when the
		// process is killed mid-frame.
		Engine.Log = new StreamWriter("player.log") { AutoFlush = true };
		ScoreServer server = null;
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("http_proxy")))
		{
			// The game's score server is not to be had: its stand-in answers on this machine, and
			// the standard http_proxy setting sends the game's requests to it.
			server = ScoreServer.Start(0);
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
		}
		try
		{
			Run();
		}
		finally
		{
			// server is null when http_proxy was already set, and nothing was started then.
			server?.Stop();
		}
	}

	static void Run()
	{
		Load();
		Console.WriteLine("The slot game is running (log: player.log). " + Help);
		var commands = new BlockingCollection<string>();
		// Console.ReadLine blocks, so it runs on its own thread and frames keep going while no
		// input arrives. IsBackground lets the process end without waiting on it, and
		// CompleteAdding at end of input lets the loop below finish.
		new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
				commands.Add(line);
			commands.CompleteAdding();
		}) { IsBackground = true }.Start();
		var clock = Stopwatch.StartNew();
		double last = 0;
		float waitUntil = 0;
		while (!Engine.QuitRequested)
		{
			Thread.Sleep(15);
			double now = clock.Elapsed.TotalSeconds;
			// The step is the measured time since the last frame, not the 15 ms slept, so game
			// time follows the wall clock even when a frame runs long.
			Engine.Step((float)(now - last));
			last = now;
			// Each list is printed and cleared every frame, so each URL and post is shown once.
			foreach (var url in Engine.Opened)
				Console.WriteLine("opened " + url);
			Engine.Opened.Clear();
			foreach (var post in Facebook.Posts)
				Console.WriteLine("shared on Facebook: " + post);
			Facebook.Posts.Clear();
			// Input has ended only when the queue is empty, the reader has finished and any wait
			// has run out.
			if (commands.IsCompleted && commands.Count == 0 && Time.time >= waitUntil)
				break;
			string line;
			// A wait stops taking commands until game time reaches waitUntil. "wait 2" at
			// Time.time 5 holds the following lines until 7.
			while (Time.time >= waitUntil && commands.TryTake(out line))
			{
				var words = line.Trim().Split(' ');
				// quit leaves at once, without the closing message.
				if (words[0] == "quit")
					return;
				if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out var seconds))
				{
					waitUntil = Time.time + seconds;
					break;
				}
				Console.Write(Do(line));
			}
		}
		Console.WriteLine(Engine.QuitRequested ? "The game quit." : "End of input.");
	}

	/// <summary>Builds the scene and loads it.</summary>
	public static void Load()
	{
		Scene.Build();
		Engine.Load();
	}

	/// <summary>Applies one command (tap, drag, key, look) for the next frame; returns what it prints.</summary>
	public static string Do(string line)
	{
		var words = line.Trim().Split(' ');
		var rest = string.Join(" ", words.Skip(1));
		float x = 0, y = 0;
		// A point needs exactly three words with two numbers. "tap 10" has two words, so it is
		// taken as the name "10".
		bool point = words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y);
		switch (words[0])
		{
			case "look":
				return Look();
			case "key":
				Engine.Key(rest);
				return "";
			case "tap":
				if (point)
				{
					Engine.Tap(x, y);
					return "";
				}
				// Only objects with a UIEventListener count as buttons here.
				if (!Engine.Objects.Any(g => g.name == rest && g.GetComponent<UIEventListener>() != null))
					return "no button named " + rest + "\n";
				// With several objects of one name, the active one comes first, because false
				// sorts before true.
				Engine.Later(() => UICamera.Tap(Engine.Objects.Where(g => g.name == rest).OrderBy(g => !g.activeInHierarchy).First()));
				return "";
			case "drag":
				// A drag without a point falls through to the help text.
				if (!point)
					break;
				Engine.Later(() =>
				{
					// Stands for the drag plug-in that moved the mini-game's dagger.
					var dagger = Engine.Objects.First(g => g.name == "TB Draggable Sphere").transform;
					// The local position is set so the dagger's world x and y equal the given
					// point, and its z is kept.
					var origin = dagger.parent == null ? new Vector3() : dagger.parent.position;
					dagger.localPosition = new Vector3(x - origin.x, y - origin.y, dagger.localPosition.z);
				});
				return "";
		}
		return Help + "\n";
	}

	/// <summary>What a player of the game sees: labels, the reel window, lit lines, panels and usable buttons.</summary>
	public static string Look()
	{
		var all = Engine.Objects.ToList();
		var shown = all.Where(g => g.activeInHierarchy).ToList();
		var text = new StringBuilder();
		foreach (var label in shown.Select(g => g.GetComponent<UILabel>()).Where(l => l != null))
			text.AppendLine(label.name + ": " + label.text);
		var rows = new[] { "top", "middle", "bottom" };
		for (int row = 0; row < 3; row++)
		{
			// The cells are read from every object, shown or not, so the reel window prints even
			// while a panel hides it. Reel r's cell in row is Colliders_(3r+row).
			var cells = Enumerable.Range(0, 5).Select(r => all.First(g => g.name == "Colliders_" + (3 * r + row)).renderer.material.name);
			text.AppendLine("reels " + rows[row] + ": " + string.Join(" ", cells));
		}
		text.AppendLine("win lines lit: " + string.Join(" ", Lit(shown, "LinesAfterAward")));
		text.AppendLine("chosen lines lit: " + string.Join(" ", Lit(shown, "Lines")));
		var panels = Panels.Where(p => shown.Any(g => g.name == p))
			.Concat(shown.Where(g => g.transform.parent != null && g.transform.parent.name == "AwardPopups").Select(g => g.name));
		text.AppendLine("showing: " + string.Join(", ", panels));
		var backdrop = shown.FirstOrDefault(g => g.name == "Baseplate_Others_iPhone5");
		if (backdrop != null)
			text.AppendLine("backdrop: " + backdrop.renderer.material.mainTexture.name);
		var vampire = shown.FirstOrDefault(g => g.name.StartsWith("VChar_"));
		if (vampire != null)
			text.AppendLine("vampire up: " + vampire.name + " at " + vampire.transform.position + ", " + vampire.renderer.material.mainTexture?.name);
		foreach (var target in shown.Where(g => g.name == "TB Draggable Sphere" || g.name == "MiniGameReady"))
			text.AppendLine(target.name + " at " + target.transform.position);
		var usable = shown.Where(g => g.GetComponent<UIImageButton>() != null && g.collider.enabled).Select(g => g.name);
		text.AppendLine("buttons: " + string.Join(" ", usable));
		return text.ToString();
	}

	static string[] Lit(System.Collections.Generic.List<GameObject> shown, string parent)
	{
		return shown.Where(g => g.transform.parent != null && g.transform.parent.name == parent).Select(g => g.name.Replace("Line_", "")).ToArray();
	}
}
