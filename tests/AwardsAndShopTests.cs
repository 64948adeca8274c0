/*
 * Drives the slot scene through award popups and the coin shop, reading results from labels, popup
 * objects and the store's list of requests. Popups names the active objects parented directly
 * under AwardPopups, so each assertion sees only the popups on screen at that moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AwardsAndShopTests : SlotScene
{
	static string[] Popups()
	{
		return Engine.Objects.Where(g => g.activeInHierarchy && g.transform.parent != null && g.transform.parent.name == "AwardPopups").Select(g => g.name).ToArray();
	}

	[Fact]
	public void WinsInARowRaiseTheirPopupsAndCloseGivesTheButtonsBack()
	{
		// A MiddleDWin pays 40, the score the share panel shows. The fourth win in a row raises no
		// popup.
		Spin("SpinButton", MiddleDWin);
		Assert.Equal(new[] { "FirstReward_Popup(Clone)" }, Popups());
		Assert.Equal("40", Label("FbShareScore"));
		Tap("FbShareCloseBtn");
		Assert.Empty(Popups());
		Assert.False(Shown("FbShareParent"));
		Assert.True(Find("SpinButton").collider.enabled);

		Spin("SpinButton", MiddleDWin);
		Assert.Equal(new[] { "TwoWinsInARow_Popup(Clone)" }, Popups());
		Tap("FbShareCloseBtn");
		Spin("SpinButton", MiddleDWin);
		Assert.Equal(new[] { "ThreeWinsInARow_Popup(Clone)" }, Popups());
		Tap("FbShareCloseBtn");
		Spin("SpinButton", MiddleDWin);
		Assert.Empty(Popups());
	}

	[Fact]
	public void PopupOrderIsMinigameThenJackpotThenFirstReward()
	{
		// Five A in the middle row is a jackpot on the very first win, yet only the jackpot popup
		// shows. The second window keeps that jackpot and still shows only the minigame popup.
		Spin("SpinButton", "E A F", "G A H", "B A C", "M10 A M20", "D A H");
		Assert.Equal(new[] { "Jackpot_Popup(Clone)" }, Popups());
		Tap("FbShareCloseBtn");

		Spin("SpinButton", "M20 A F", "M20 A H", "B A C", "M10 A E", "D A H");
		Assert.Equal(new[] { "MiniGame_Popup(Clone)" }, Popups());
	}

	[Fact]
	public void ShareTapPostsThePopupsCaptionAndAmount()
	{
		Spin("SpinButton", MiddleDWin);
		Tap("FbShareBtn");
		Assert.Equal("First Reward: Congratulations,You Won Your First Reward (40 coins)", Facebook.Posts.Last());
		Assert.False(Shown("FbShareParent"));
		Assert.Empty(Popups());
	}

	[Fact]
	public void AnUnpaidPackLeavesTheCreditAndGivesTheShopButtonsBack()
	{
		Tap("BuyCoinButton");
		Tap("BuyCoinButton_1");
		Run(0.1f);
		Assert.Equal(new[] { "BuyCoin_1" }, AppStore.Asked);
		Assert.Equal(1000, Game.TotalCredit);
		Assert.True(Find("BuyCoinButton_2").collider.enabled);
	}

	[Fact]
	public void APaidPackAddsItsCoinsAndMovesTheWinBaseline()
	{
		AppStore.AnswerPaidInTests(true);
		Tap("BuyCoinButton");
		Tap("BuyCoinButton_2");
		Run(0.1f);
		// 3500 is the starting 1000 plus the pack. The losing spin then takes the 75 stake, giving
		// 3425, and is reported as no reward, so the bought coins don't count as a win.
		Assert.Equal("3500", Label("CreditNumber"));
		Assert.False(Shown("BuyCoinTable"));
		Spin("SpinButton", Losing);
		Assert.Equal("Oops No Rewards!", Label("MessageLabel"));
		Assert.Equal("3425", Label("CreditNumber"));
	}

	[Fact]
	public void APackTappedWithoutNetworkShowsTheNoticeAndAsksTheStoreNothing()
	{
		Engine.Reachability = NetworkReachability.NotReachable;
		Tap("BuyCoinButton");
		Tap("BuyCoinButton_3");
		Run(0.1f);
		Assert.True(Shown("PopUpNonetworkLogin") && Shown("PopUpNonetworkLogin_Lable_03"));
		Assert.Empty(AppStore.Asked);
		Engine.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Run(0.1f);
		Assert.False(Shown("PopUpNonetworkLogin_Lable_03"));
	}
}
