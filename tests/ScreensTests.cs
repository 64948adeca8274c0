/*
 * Checks the slot's side screens and toggles in a freshly loaded player scene. The pay table and
 * coin shop hide the main buttons and share one baseplate whose texture tells which is up. The
 * sound and music buttons mute their audio sources, like opens a web page, the escape key quits,
 * and a spin that uses up the credit brings up a notice. Each test taps objects by name, steps
 * frames and reads active state, labels and textures.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensTests : SlotScene
{
	[Fact]
	public void PayTableShowsOnTheBackdropAndBackBringsTheSlotBack()
	{
		Tap("PlayOutButton");
		Run(0.1f);
		Assert.True(Shown("PayTable") && Shown("FogPayTableBuyCoin_0"));
		Assert.False(Shown("Buttons") || Shown("Labels") || Shown("FogPlane_0"));
		// The coin shop test expects a different texture on this same baseplate, so the texture
		// name is what tells the two screens apart.
		Assert.Equal("iPhone5/BR_Paytable_iPhone5", Find("Baseplate_Others_iPhone5").renderer.material.mainTexture.name);

		Tap("paytable_BackButton");
		Run(0.1f);
		Assert.True(Shown("Buttons") && Shown("Labels") && Shown("FogPlane_0"));
		Assert.False(Shown("PayTable") || Shown("Baseplate_Others_iPhone5") || Shown("FogPayTableBuyCoin_0"));
	}

	[Fact]
	public void CoinShopShowsOnTheBackdropAndBackClosesIt()
	{
		Tap("BuyCoinButton");
		Assert.True(Shown("BuyCoinTable") && !Shown("Buttons"));
		Assert.Equal("iPhone5/BR_BuycoinBaseplate_iPhone5", Find("Baseplate_Others_iPhone5").renderer.material.mainTexture.name);
		Tap("BuyCoinTable_BackButton");
		Assert.True(Shown("Buttons") && !Shown("BuyCoinTable"));
	}

	[Fact]
	public void SoundOffMutesTheSpinAndStopsReelAndCoinSounds()
	{
		Tap("IG_SoundButOn");
		Assert.True(Shown("IG_SoundButOff") && !Shown("IG_SoundButOn"));
		// A winning window is used so the reel stop and coin drop sounds would be expected if
		// sound were on.
		Spin("SpinButton", MiddleDWin);
		Assert.True(Game.MyAudioSource.mute);
		Assert.False(Enumerable.Range(0, 5).Any(r => Shown("ReelStopSound_" + r)) || Shown("CoinDropSound_go"));

		// The share dialog is closed before the sound button is tapped again.
		Tap("FbShareCloseBtn");
		Tap("IG_SoundButOff");
		Assert.False(Game.MyAudioSource.mute);
		Spin("SpinButton", MiddleDWin);
		Assert.True(Shown("ReelStopSound_4") && Shown("CoinDropSound_go"));
	}

	[Fact]
	public void MusicOffMutesTheMusicButNotTheClicks()
	{
		Assert.True(Game.BGMusicAudioSource.isPlaying && !Game.BGMusicAudioSource.mute);
		var clicks = Find("GameCode").audio;
		Tap("BG_MusicButOn");
		Assert.True(Game.BGMusicAudioSource.mute && Shown("BG_MusicButOff"));
		Tap("LineButton");
		// Two clicks, one for the music button and one for the line button, still reach the
		// GameCode source.
		Assert.Equal(2, clicks.shots.Count);
		Assert.False(clicks.mute);
		Tap("BG_MusicButOff");
		Assert.False(Game.BGMusicAudioSource.mute);
	}

	[Fact]
	public void LikeOpensTheGamesPage()
	{
		Tap("FbLikeButton");
		Assert.StartsWith("https://www.facebook.com/pages/", Engine.Opened.Single());
	}

	[Fact]
	public void BackKeyQuits()
	{
		Player.Do("key escape");
		Run(0.1f);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void NoCreditNoticeShowsForTwoSeconds()
	{
		// 75 is exactly the starting stake of 15 lines at 5, so one losing spin leaves 0.
		Game.TotalCredit = 75;
		Spin("SpinButton", Losing);
		Assert.Equal("0", Label("CreditNumber"));
		Assert.True(Shown("PopUpNonetworkLogin") && Shown("PopUpNonetworkLogin_Lable_04"));
		// Two seconds of frames pass, after which the notice must be hidden.
		Run(2f);
		Assert.False(Shown("PopUpNonetworkLogin"));
	}
}
