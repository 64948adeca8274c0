/*
 * Checks what spins pay: each Spin gives five reel columns, read top to bottom, and the assertions
 * read the message, won and credit labels. The starting credit is 1000 and a full spin costs 75,
 * so a loss leaves 925.
 */
using System.Linq;
using Xunit;

public class ScoringTests : SlotScene
{
	[Fact]
	public void AKnownWindowScoresItsPayTableValues()
	{
		// Middle row D D D D: three matched pairs, DsValue[2] = 12. Top row I I I: IsValue[1] = 6 on
		// line 2, and line 8 (I I D) IsValue[0] = 3. At bet 5 per line: 60 + 30 + 15.
		Spin("SpinButton", "I D F", "I D H", "I D C", "E D M10", "A H G");
		Assert.Equal("Congrats! You Won 105 Coins ", Label("MessageLabel"));
		Assert.Equal("105", Label("WonNumber"));
		// 1030 is 1000, minus the 75 stake, plus the 105 win.
		Assert.Equal("1030", Label("CreditNumber"));
		Assert.True(Shown("FirstReward_Popup(Clone)") && Shown("FbShareParent"));
		Assert.False(Find("SpinButton").collider.enabled, "the buttons wait for the share panel");
		Assert.Equal(new[] { "Line_0", "Line_1", "Line_7" }, LitDuring("LinesAfterAward", 2f).OrderBy(n => n));

		Tap("FbShareCloseBtn");
		Assert.True(Find("SpinButton").collider.enabled);
	}

	[Fact]
	public void SymbolOnePaysFromThreeInARowAndFiveRaiseTheJackpot()
	{
		Spin("SpinButton", "E A F", "G A H", "B I C", "M10 F M20", "D E H");
		Assert.Equal("Oops No Rewards!", Label("MessageLabel"));
		Assert.Equal("925", Label("CreditNumber"));

		Spin("SpinButton", "E A F", "G A H", "B A C", "M10 F M20", "D E H");
		Assert.Equal("Congrats! You Won 100 Coins ", Label("MessageLabel"));
		Tap("FbShareCloseBtn");

		Spin("SpinButton", "E A F", "G A H", "B A C", "M10 A M20", "D A H");
		Assert.Equal("Congrats! You Won 750 Coins ", Label("MessageLabel"));
		Assert.True(Shown("Jackpot_Popup(Clone)"));
	}

	[Fact]
	public void AFirstCellOfZeroScoresNothing()
	{
		Spin("SpinButton", "E C F", "G C H", "B C D", "M10 C M20", "D C H");
		Assert.Equal("Oops No Rewards!", Label("MessageLabel"));
		Assert.Equal("925", Label("CreditNumber"));
	}

	[Fact]
	public void OnlyTheActiveLinesScore()
	{
		Tap("LineButton");
		Spin("SpinButton", "I D F", "I E H", "I F C", "E D M10", "A H G");
		Assert.Equal("Oops No Rewards!", Label("MessageLabel"));
		Assert.Equal("995", Label("CreditNumber"));
	}

	[Fact]
	public void TooLittleCreditGivesTheStakeBack()
	{
		// 70 is below the 75 stake, so nothing is taken and no spin starts.
		Game.TotalCredit = 70;
		Tap("SpinButton");
		Assert.Equal("Decrease Lines or Bet Values", Label("MessageLabel"));
		Assert.Equal("70", Label("CreditNumber"));
		Assert.Equal(0, Game.ObjectSpin);
	}
}
