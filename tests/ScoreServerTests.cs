/*
 * Runs the game against a local score server. Each test starts one on a free port, points
 * HttpClient's default proxy at it so the game's WWW requests reach it, and then reloads the scene
 * with a set Facebook identity. xUnit builds a new instance for every test and calls Dispose after
 * it, which restores the proxy and stops the server. Because the server answers on its own thread,
 * RunUntil steps frames until a condition holds, within ten real seconds.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>The game against the score server stand-in, started by each test on a free port.</summary>
public class ScoreServerTests : SlotScene, IDisposable
{
	/// <summary>
	/// Port 0 lets the system pick a free port, which is read back through server.Port.
	/// </summary>
	readonly ScoreServer server = ScoreServer.Start(0);
	readonly IWebProxy before = HttpClient.DefaultProxy;

	public ScoreServerTests()
	{
		// This is set before Reload, so the scene's first requests already go to this server.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
		Facebook.UserId = "2001";
		Facebook.UserName = "Ann Example";
		Reload();
	}

	public void Dispose()
	{
		HttpClient.DefaultProxy = before;
		server.Stop();
	}

	/// <summary>Runs frames until the condition holds; the server answers in real time.</summary>
	static void RunUntil(Func<bool> condition)
	{
		var clock = Stopwatch.StartNew();
		while (!condition())
		{
			Assert.True(clock.Elapsed.TotalSeconds < 10, "timed out");
			Run(1f / 60);
			// The short sleep gives the server's thread time to answer between frames.
			Thread.Sleep(2);
		}
	}

	[Fact]
	public void ANewGuestGets800AndIsRegisteredAndAWinPostsTheCredit()
	{
		RunUntil(() => Label("CreditNumber") == "800");
		RunUntil(() => server.Guests.ContainsKey(Engine.DeviceId));
		Assert.Equal(800, server.Guests[Engine.DeviceId]);

		Spin("SpinButton", MiddleDWin);
		Assert.Equal("765", Label("CreditNumber"));
		// 765 is 800, less the 75 stake, plus the 40 win.
		RunUntil(() => server.Guests[Engine.DeviceId] == 765);
	}

	[Fact]
	public void AKnownGuestGetsHisSavedCredit()
	{
		server.Guests[Engine.DeviceId] = 4321;
		Reload();
		RunUntil(() => Label("CreditNumber") == "4321");
	}

	[Fact]
	public void LoginRegistersANewFacebookPlayerAndWinsPostHisCredit()
	{
		RunUntil(() => server.Guests.ContainsKey(Engine.DeviceId));
		Tap("FacebookLogin");
		Assert.True(Shown("FacebookLogOut") && !Shown("FacebookLogin"));
		RunUntil(() => server.FacebookNames.ContainsKey("2001"));
		Assert.Equal("Ann Example", server.FacebookNames["2001"]);

		Spin("SpinButton", MiddleDWin);
		RunUntil(() => server.FacebookPlayers["2001"] == 765);
	}

	[Fact]
	public void LoginWithAKnownIdLoadsItsCredit()
	{
		server.FacebookPlayers["2001"] = 5000;
		RunUntil(() => server.Guests.ContainsKey(Engine.DeviceId));
		Tap("FacebookLogin");
		RunUntil(() => Label("CreditNumber") == "5000");
	}

	[Fact]
	public void LookupsThatFailKeepTheLocalCreditAndRaiseNoError()
	{
		// With the server stopped, every lookup fails, and the credit stays at the local 1000 even
		// after a login.
		server.Stop();
		Reload();
		var clock = Stopwatch.StartNew();
		RunUntil(() => clock.Elapsed.TotalSeconds > 1);
		Tap("FacebookLogin");
		clock.Restart();
		RunUntil(() => clock.Elapsed.TotalSeconds > 1);
		Assert.Equal("1000", Label("CreditNumber"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LoginWhileUnreachableShowsTheNoticeSignsNobodyInAndGivesTheButtonsBack()
	{
		Engine.Reachability = NetworkReachability.NotReachable;
		Tap("FacebookLogin");
		Assert.True(Shown("PopUpNonetworkLogin_Lable_01") && Shown("PopUpNonetworkLogin_Lable_02"));
		Assert.True(Shown("FacebookLogin") && PlayerPrefs.GetString("FBuserid") == "");
		Assert.False(Find("SpinButton").collider.enabled);
		Run(2.1f);
		Assert.False(Shown("PopUpNonetworkLogin"));
		Assert.True(Find("SpinButton").collider.enabled);
	}

	[Fact]
	public void LogoutClearsTheIdAndShowsTheLoginButton()
	{
		Tap("FacebookLogin");
		Tap("FacebookLogOut");
		Assert.Equal("", PlayerPrefs.GetString("FBuserid"));
		Assert.True(Shown("FacebookLogin") && !Shown("FacebookLogOut"));
	}
}
