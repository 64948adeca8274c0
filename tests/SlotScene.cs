using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets the player's scene, loaded fresh, and runs it frame by frame.</summary>
public abstract class SlotScene
{
	const float Frame = 1f / 60;
	/// <summary>Reel windows, each reel's "top middle bottom": one that pays nothing, and one whose middle row D D D pays 8 × 5.</summary>
	protected static readonly string[] Losing = { "E D F", "G A H", "B I C", "M10 F M20", "D E H" };
	protected static readonly string[] MiddleDWin = { "E D F", "G D H", "B D C", "M10 F M20", "D E H" };
	protected MainGameFunctionality Game;

	protected SlotScene()
	{
		Reload();
	}

	/// <summary>A fresh engine and scene, with the scripts' static state as a new run of the game has it.</summary>
	protected void Reload()
	{
		Engine.Reset();
		AppStore.Reset();
		PhpCallingScript.isFBgetuid = PhpCallingScript.isFBUseralreadyRegistered = PhpCallingScript.isGuestalreadyRegistered = false;
		DeactiveReadyGo.scaleAnimisOver = false;
		Player.Load();
		Run(0.5f);
		Game = Find("GameCode").GetComponent<MainGameFunctionality>();
	}

	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += Frame)
			Engine.Step(Frame);
	}

	protected static void Tap(string name)
	{
		Player.Do("tap " + name);
		Run(Frame);
	}

	protected static GameObject Find(string name)
	{
		return Engine.Objects.First(g => g.name == name);
	}

	protected static string Label(string name)
	{
		return Find(name).GetComponent<UILabel>().text;
	}

	protected static bool Shown(string name)
	{
		return Engine.Objects.Any(g => g.name == name && g.activeInHierarchy);
	}

	/// <summary>The lines under the parent ("Lines" or "LinesAfterAward") lit at any frame of the next seconds.</summary>
	protected static HashSet<string> LitDuring(string parent, float seconds)
	{
		var lit = new HashSet<string>();
		for (float t = 0; t < seconds; t += Frame)
		{
			Run(Frame);
			lit.UnionWith(Engine.Objects.Where(g => g.activeInHierarchy && g.transform.parent != null && g.transform.parent.name == parent).Select(g => g.name));
		}
		return lit;
	}

	/// <summary>Spins with the button and, once the reels stop, sets each reel's "top middle bottom" before the cells read them.</summary>
	protected void Spin(string button, params string[] window)
	{
		Tap(button);
		for (int i = 0; Game.ObjectSpin > 0; i++)
		{
			Assert.True(i < 600, "the reels never stopped");
			Run(Frame);
		}
		Place(window);
	}

	protected static void Place(string[] window)
	{
		for (int reel = 0; reel < window.Length; reel++)
		{
			var cells = window[reel].Split(' ');
			Scene.Place(reel, cells[0], cells[1], cells[2]);
		}
		Run(0.5f);
	}
}
