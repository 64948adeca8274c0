/*
 * Drives the main play loop and the line and bet selectors. The scene starts at 1000 credit, 15
 * lines and bet 5, so a spin takes 75. The spin test checks the stake, the message text, that the
 * reels stop left to right and that the spin button comes back. The selector tests check that each
 * button cycles and wraps and that the total follows lines × bet.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SlotJobsTests : SlotScene
{
	[Fact]
	public void SpinTakesTheStakeStopsTheReelsLeftToRightAndGivesTheButtonsBack()
	{
		Tap("SpinButton");
		// 1000 − 75, the stake of 15 lines × 5.
		Assert.Equal("925", Label("CreditNumber"));
		Assert.Equal("Good Luck", Label("MessageLabel"));
		Assert.True(Shown("SL_Roll00_A001") && !Shown("SL_Roll00_A"), "reel 1 shows its blurred strip");

		// A tap while the reels turn must not take a second stake.
		Tap("SpinButton");
		Assert.Equal("925", Label("CreditNumber"));

		var stopped = new List<int>();
		// Runs at most 600 frames, ten seconds, recording each reel as its sharp strip returns.
		for (int i = 0; stopped.Count < 5 && i < 600; i++)
		{
			Run(1f / 60);
			stopped.AddRange(Enumerable.Range(0, 5).Where(r => !stopped.Contains(r) && Shown("SL_Roll0" + r + "_A")));
		}
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, stopped);
		Place(Losing);

		Assert.Equal("Oops No Rewards!", Label("MessageLabel"));
		Assert.Equal("925", Label("CreditNumber"));
		// Reel 2's middle symbol in Losing is I, and Colliders_7 must show its material.
		Assert.Equal("SL_Roll02_I", Find("Colliders_7").renderer.material.name);
		Assert.True(Find("SpinButton").collider.enabled);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MaxPlaysFifteenLinesAtBetFiveAndSpins()
	{
		Tap("LineButton");
		Tap("BetButton");
		Spin("MaxButton", MiddleDWin);
		Assert.Equal("15", Label("LinePanal_Number"));
		Assert.Equal("5", Label("BetPanal_Number"));
		Assert.Equal("75", Label("BetNumber"));
		// 1000 - 75, and the middle line pays 8 at the new 5 per line, not at the bet of 1 chosen before.
		Assert.Equal("965", Label("CreditNumber"));
	}

	[Fact]
	public void LinesCycleFromOneToFifteenAndFlashTheChosenLines()
	{
		for (int lines = 1; lines <= 15; lines++)
		{
			Tap("LineButton");
			Assert.Equal(lines.ToString(), Label("LinePanal_Number"));
			Assert.Equal((lines * 5).ToString(), Label("BetNumber"));
		}
		// Every one of the 15 lines must light at some frame within a second.
		Assert.Equal(15, LitDuring("Lines", 1f).Count);
		// The sixteenth tap wraps back to 1.
		Tap("LineButton");
		Assert.Equal("1", Label("LinePanal_Number"));
	}

	[Fact]
	public void BetCyclesFromOneToFiveAndTheTotalFollows()
	{
		// The trailing 1 checks that bet wraps after 5.
		foreach (var bet in new[] { 1, 2, 3, 4, 5, 1 })
		{
			Tap("BetButton");
			Assert.Equal(bet.ToString(), Label("BetPanal_Number"));
			Assert.Equal((bet * 15).ToString(), Label("BetNumber"));
		}
	}
}
