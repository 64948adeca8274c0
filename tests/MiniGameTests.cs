/*
 * Plays the vampire bonus round through player commands. A bonus window opens the minigame,
 * StartRound waits out the Ready labels and taps Ready, and Stab drags the dagger onto open
 * vampires until the game counts enough stabs. Setting FirstMiniGame to 1 before the spin skips
 * the tutorial, which the second test shows playing only for the first bonus.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MiniGameTests : SlotScene
{
	// Middle row M20 M20 M20: a bonus run of three, and no coins.
	static readonly string[] Bonus = { "E M20 F", "G M20 H", "B M20 C", "M10 F A", "D E H" };

	static GameObject Vampire()
	{
		// SingleOrDefault throws, failing the test, if two active VChar_0 objects are up at once.
		return Engine.Objects.SingleOrDefault(g => g.name.StartsWith("VChar_0") && g.activeInHierarchy);
	}

	static void TapAt(Vector3 at)
	{
		Player.Do("tap " + at.x + " " + at.y);
		Run(1f / 60);
	}

	/// <summary>Waits for the bonus scene's Ready labels to settle, then taps Ready.</summary>
	static void StartRound()
	{
		Run(1.5f);
		Assert.True(Shown("MGReady_Parent"));
		TapAt(Find("MiniGameReady").transform.position);
		Assert.False(Shown("MGReady_Parent"));
	}

	/// <summary>Drags the dagger onto each vampire that comes up and taps it once it opens.</summary>
	void Stab(int times)
	{
		var vampireGame = Find("MiniGame").GetComponent<VampireCharGenerate>();
		for (int i = 0; vampireGame.stabsCount < times; i++)
		{
			// 2000 one-frame steps, about 33 seconds of game time, bound the search, so a vampire
			// that never opens fails the test instead of looping forever.
			Assert.True(i < 2000, "no vampire could be stabbed");
			Run(1f / 60);
			var vampire = Vampire();
			if (vampire == null || vampire.renderer.material.mainTexture.name != "Vampire_Open")
				continue;
			Player.Do("drag " + vampire.transform.position.x + " " + vampire.transform.position.y);
			Run(1f / 60);
			TapAt(vampire.transform.position);
			Run(0.1f);
		}
	}

	[Fact]
	public void TheBonusPaysStabsTimesBetTimesTheRunOnceWhenTheRoundEnds()
	{
		PlayerPrefs.SetInt("FirstMiniGame", 1);
		Spin("SpinButton", Bonus);
		Assert.Equal("Congrats you got MiniGame", Label("MessageLabel"));
		Assert.True(Shown("MiniGame_Popup(Clone)"));
		Run(2f);
		Assert.True(Shown("MiniGame") && !Shown("MiniGameTutorial") && !Find("SpinButton").collider.enabled);
		StartRound();
		Stab(2);

		for (int i = 0; !Shown("MG_GameOver"); i++)
		{
			Assert.True(i < 130 * 60, "the round never ended");
			Run(1f / 60);
		}
		// With a bet of 5, two stabs win 10 coins, and the run of three makes that 30. Credit then
		// becomes 1000 minus 75 plus 30, or 955, and the check five seconds later shows it is paid
		// only once.
		Assert.Equal(new[] { "2", "10", "3 X", "30" }, new[] { "Stabs_label", "WonCoin_label", "Bonus_label", "Total_label" }.Select(Label));
		Run(3.5f);
		Assert.False(Shown("MiniGame"));
		Assert.Equal("Congrats! You Won 30 Coins In MiniGame", Label("MessageLabel"));
		Assert.Equal(955, Game.TotalCredit);
		Run(5f);
		Assert.Equal(955, Game.TotalCredit);
		Assert.Empty(Engine.Errors);
		Assert.True(Find("SpinButton").collider.enabled);
	}

	[Fact]
	public void OnlyTheFirstBonusPlaysTheTutorial()
	{
		Spin("SpinButton", Bonus);
		Run(2.5f);
		Assert.True(Shown("MiniGameTutorial") && !Shown("MiniGame"));
		Run(37f);
		Assert.True(Shown("MiniGame") && !Shown("MiniGameTutorial") && Shown("MGReady_Parent"));
		StartRound();
		Run(124f);
		// No stab was made during the 124 seconds, so the round pays nothing.
		Assert.Equal("Oops! Try Again.....", Label("MessageLabel"));

		Spin("SpinButton", Bonus);
		Run(2.5f);
		Assert.True(Shown("MiniGame") && !Shown("MiniGameTutorial"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AVampireNotYetOpenCannotBeStabbed()
	{
		PlayerPrefs.SetInt("FirstMiniGame", 1);
		Spin("SpinButton", Bonus);
		Run(2f);
		StartRound();
		while (Vampire() == null)
			Run(1f / 60);
		var vampire = Vampire();
		Assert.Equal("Vampire_Rising", vampire.renderer.material.mainTexture.name);
		Player.Do("drag " + vampire.transform.position.x + " " + vampire.transform.position.y);
		Run(1f / 60);
		TapAt(vampire.transform.position);
		Run(0.5f);
		Assert.Equal(0, Find("MiniGame").GetComponent<VampireCharGenerate>().stabsCount);
		Assert.NotEqual("Vampire_Stabbed", vampire.renderer.material.mainTexture.name);
	}
}
