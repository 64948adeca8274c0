// The game's scene, built in code as the Unity editor's scene file would hold it: the objects
// whose components, parent, position or Inspector fields the scripts use. Art the scene held is
// not built; GameObject.Find gives a blank object for it.
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// A reel's symbol objects are found by these names, so changing one breaks Place and the
	/// SL_Roll0 names.
	/// </summary>
	public static readonly string[] Symbols = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "M10", "M20" };
	/// <summary>The z positions the reel scripts cycle their eleven symbols through, top first.</summary>
	public static float Stop(int k) { return 1.9475f - k * 0.205f; }
	/// <summary>Stops of the top, middle and bottom rows of the reel window.</summary>
	public static readonly int[] Rows = { 4, 5, 6 };
	/// <summary>
	/// Reels r = 0..4 sit at x = (r - 2) * 0.5, which gives -1, -0.5, 0, 0.5 and 1. The collider
	/// cells below use the same spacing.
	/// </summary>
	const float ReelGap = 0.5f;

	public static void Build()
	{
		// The reels sit at y -3000 and the UI panel at y 3000, so the small colliders of the two
		// never overlap.
		var slot = Make("Slot", null, 0, -3000, 0);
		var fbx = Make("BR_Slots_iPhone5s", slot);
		var stopSounds = new GameObject[5];
		var reels = new GameObject[5];
		for (int r = 0; r < 5; r++)
		{
			stopSounds[r] = Make("ReelStopSound_" + r, null);
			reels[r] = Make("Reel_" + r, fbx, (r - 2) * ReelGap, 0, 0);
			// Each reel starts at its own point of the strip, so the first window pays nothing.
			for (int k = 0; k < 11; k++)
				Box(Make("SL_Roll0" + r + "_" + Symbols[(k + 3 * r) % 11], reels[r], 0, 0, Stop(k)), 0.2f, 0.2f, 0.1f);
		}
		// Each reel has its own script classes and its own ReelStop field, so these lines cannot
		// be folded into the loop.
		reels[0].AddComponent<Ad_ReelOne>();
		reels[0].AddComponent<BlurReel_One>();
		reels[0].AddComponent<NormalReel_One>().ReelStop_0 = stopSounds[0];
		reels[1].AddComponent<Ad_ReelTwo>();
		reels[1].AddComponent<BlurReel_Two>();
		reels[1].AddComponent<NormalReel_Two>().ReelStop_1 = stopSounds[1];
		reels[2].AddComponent<Ad_ReelThree>();
		reels[2].AddComponent<BlurReel_Three>();
		reels[2].AddComponent<NormalReel_Three>().ReelStop_2 = stopSounds[2];
		reels[3].AddComponent<Ad_ReelFour>();
		reels[3].AddComponent<BlurReel_Four>();
		reels[3].AddComponent<NormalReel_Four>().ReelStop_3 = stopSounds[3];
		reels[4].AddComponent<Ad_ReelFive>();
		reels[4].AddComponent<BlurReel_Five>();
		reels[4].AddComponent<NormalReel_Five>().ReelStop_4 = stopSounds[4];

		// Entry i of collideScripts adds Testfor_Collide_(i+1) to Colliders_i.
		var colliders = Make("Colliders", slot);
		var collideScripts = new System.Func<GameObject, Component>[]
		{
			g => g.AddComponent<Testfor_Collide_01>(), g => g.AddComponent<Testfor_Collide_02>(), g => g.AddComponent<Testfor_Collide_03>(),
			g => g.AddComponent<Testfor_Collide_04>(), g => g.AddComponent<Testfor_Collide_05>(), g => g.AddComponent<Testfor_Collide_06>(),
			g => g.AddComponent<Testfor_Collide_07>(), g => g.AddComponent<Testfor_Collide_08>(), g => g.AddComponent<Testfor_Collide_09>(),
			g => g.AddComponent<Testfor_Collide_10>(), g => g.AddComponent<Testfor_Collide_11>(), g => g.AddComponent<Testfor_Collide_12>(),
			g => g.AddComponent<Testfor_Collide_13>(), g => g.AddComponent<Testfor_Collide_14>(), g => g.AddComponent<Testfor_Collide_15>(),
		};
		for (int i = 0; i < 15; i++)
		{
			// Colliders 3R, 3R+1 and 3R+2 are reel R's top, middle and bottom cells.
			var cell = Make("Colliders_" + i, colliders, (i / 3 - 2) * ReelGap, 0, Stop(Rows[i % 3]));
			Box(cell, 0.2f, 0.2f, 0.1f);
			// Look reads each cell's renderer material name to print the reel window, so every
			// cell needs a Renderer.
			cell.AddComponent<Renderer>();
			collideScripts[i](cell);
		}

		var fog = Make("FogGameObject", null);
		fog.AddComponent<FogAnimation>();
		Make("FogPlane_0", fog);
		Make("FogPlane_1", fog, -1.6f, 0, 0);
		var tableFog = Make("PayBuyFog", null);
		tableFog.AddComponent<Pay_Buy_FogAnimation>();
		Make("FogPayTableBuyCoin_0", tableFog);
		Make("FogPayTableBuyCoin_1", tableFog, -590, 0, 0);

		var ui = Make("Panel_iPhone_5", null, 0, 3000, 0);
		Make("Baseplate_Others_iPhone5", ui).AddComponent<Renderer>();
		var buttons = Make("Buttons", ui);
		foreach (var name in new[] { "SpinButton", "MaxButton", "LineButton", "BetButton", "PlayOutButton", "BuyCoinButton",
			"FacebookLogin", "FacebookLogOut", "FbLikeButton", "IG_SoundButOn", "IG_SoundButOff", "BG_MusicButOn", "BG_MusicButOff" })
			Button(name, buttons);
		var labels = Make("Labels", ui);
		foreach (var name in new[] { "LinePanal_Number", "BetPanal_Number", "CreditNumber", "BetNumber", "WonNumber", "MessageLabel" })
			Label(name, labels, "");
		var indicators = Make("LineIndicators", ui);
		for (int i = 0; i < 18; i++)
			Make("LineIndicators_" + i, indicators).AddComponent<UISprite>();
		Button("paytable_BackButton", Make("PayTable", ui));
		var shop = Make("BuyCoinTable", ui);
		for (int i = 1; i <= 5; i++)
			Button("BuyCoinButton_" + i, shop);
		Button("BuyCoinTable_BackButton", shop);
		var share = Make("FbShareParent", ui);
		Button("FbShareBtn", share);
		Button("FbShareCloseBtn", share);
		Label("FbShareScore", share, "");
		var notice = Make("PopUpNonetworkLogin", ui);
		Make("PopUpNonetworkLogin_Baseplate", notice);
		Label("PopUpNonetworkLogin_Lable_01", notice, "No network connection.");
		Label("PopUpNonetworkLogin_Lable_02", notice, "Connect to log in with Facebook.");
		Label("PopUpNonetworkLogin_Lable_03", notice, "Connect to buy coins.");
		Label("PopUpNonetworkLogin_Lable_04", notice, "You have no credits left.");
		var awardParent = Make("AwardPopups", ui);
		var awards = new[] { "FirstReward_Popup", "TwoWinsInARow_Popup", "ThreeWinsInARow_Popup", "Jackpot_Popup", "MiniGame_Popup" }
			.Select(n => Prefab(Make(n, null))).ToArray();

		var tutorial = Make("MiniGameTutorial", null);
		foreach (var name in new[] { "TutorialbasePlate", "MG_TextBubble", "HandSprite", "BR_MG_GravesLayer03_tut", "CloudLayer_01_tut",
			"CloudLayer_02_tut", "Foglayer01_tut", "Foglayer02_tut", "Moonlayer_05_tut" })
			Make(name, tutorial);
		Make("VampireTutorial", tutorial).AddComponent<Renderer>();
		Make("BloodSplit_tutorial", tutorial).AddComponent<Renderer>();
		var dagger = Make("DaggerTutorial", tutorial);
		dagger.AddComponent<Renderer>();
		dagger.AddComponent<Animation>();
		Make("HandGo", tutorial).AddComponent<Animation>();
		var captionParent = Make("MGT_Captions", tutorial);
		var captions = new[]
		{
			"Vampires rise from their graves.", "Drag the dagger onto an open vampire.", "Hold the dagger over him...",
			"...and wait until he opens.", "Tap to stab him!",
		}.Select(text =>
		{
			var caption = Prefab(Label("MGT_Caption", null, text).gameObject);
			// Each caption's fade starts disabled.
			caption.AddComponent<TweenAlpha>().enabled = false;
			return caption;
		}).ToArray();

		var camera = Make("MGCamera", null, 0, 0, -50).AddComponent<Camera>();
		var miniGame = Make("MiniGame", null);
		var vampireGame = miniGame.AddComponent<VampireCharGenerate>();
		var ready = Make("MGReady_Parent", miniGame);
		Box(Make("MiniGameReady", ready, 0, 0, -20), 300, 300, 1);
		var readyLabels = new[] { "Ready", "Tap to start!" }.Select(text =>
		{
			var label = Label("ReadyLabel", null, text).gameObject;
			label.AddComponent<DeactiveReadyGo>();
			var scale = label.AddComponent<Animation>();
			scale.clip = "ReadyScaleAnim";
			scale["ReadyScaleAnim"].endEvent = "CheckScaleOverFun";
			return Prefab(label);
		}).ToArray();
		// The texture names are what the tests and Look compare against, such as "Vampire_Open"
		// and "Vampire_Rising".
		var vampireTextures = new[] { Texture("Vampire_Open"), Texture("Vampire_Stabbed"), Texture("Vampire_Rising") };
		var daggerTextures = new[] { Texture("Dagger"), Texture("Dagger_Blood") };
		for (int i = 0; i < 6; i++)
		{
			var vampire = Make("VChar_0" + (i + 1), Make("VampireChar_0" + (i + 1), miniGame));
			vampire.tag = "vampire";
			Box(vampire, 100, 150, 20);
			vampire.AddComponent<Renderer>();
			// Each vampire's "Vampire_1" clip is given a length of 2 seconds.
			vampire.AddComponent<Animation>()["Vampire_1"].length = 2f;
			var move = vampire.AddComponent<VampireCharMove_1>();
			move.VampireOpenTextures = vampireTextures;
			move.DaggerTexture = daggerTextures;
		}
		var daggerSphere = Make("TB Draggable Sphere", miniGame, 0, -300, -8.1f);
		Box(daggerSphere, 40, 40, 10);
		daggerSphere.AddComponent<Renderer>();
		var blood = Make("BloodSplit", miniGame);
		// The Renderer is added here because bloodMat, below, is read from
		// blood.renderer.material.
		blood.AddComponent<Renderer>();
		var results = Make("MG_GameOver", miniGame);
		foreach (var name in new[] { "Stabs_label", "WonCoin_label", "Bonus_label", "Total_label" })
			Label(name, results, "");
		vampireGame.myGUICamera = camera;
		vampireGame.BloodSplitGO = blood;
		vampireGame.bloodMat = blood.renderer.material;
		vampireGame.MG_inAudio = Enumerable.Range(0, 4).Select(i => Make("MG_Audio_" + i, miniGame)).ToArray();

		var test = Make("TestFade", null).AddComponent<Test>();
		test.mat = test.gameObject.AddComponent<Renderer>().material;

		var spinSound = Make("SpinSound", null).AddComponent<AudioSource>();
		spinSound.loop = true;
		var music = Make("BackgroundMusic", null).AddComponent<AudioSource>();
		music.clip = Clip("BackgroundMusic");
		music.loop = music.playOnAwake = true;
		var code = Make("GameCode", null);
		code.AddComponent<AudioSource>();
		var game = code.AddComponent<MainGameFunctionality>();
		code.AddComponent<PhpCallingScript>();
		code.AddComponent<LinesArray>();
		game.MyAudioSource = spinSound;
		game.BGMusicAudioSource = music;
		game.ButtonSound = new[] { Clip("SpinClick"), Clip("ButtonClick") };
		game.parentAwardPopup = awardParent.transform;
		game.storePreafb = awards;
		game.VampireOpenTextures = vampireTextures;
		game.DaggerTexture = daggerTextures;
		game.parentMGTutorials = captionParent.transform;
		game.MGT_storePreafb = captions;
		game.ReadyLabelPrefab = readyLabels;
		game.MGReady_Parent_trans = ready.transform;
	}

	/// <summary>Puts the named symbols (e.g. "A", "M20") in a stopped reel's top, middle and bottom cells.</summary>
	public static void Place(int reel, string top, string middle, string bottom)
	{
		// The three names must differ. Each reel holds one object per symbol, so a repeated name
		// moves the same object twice and it ends at the later stop. A name that is not in Symbols
		// makes First throw.
		var order = new[] { top, middle, bottom };
		// Except keeps Symbols' order, so the other eight symbols fill the free stops in that
		// order.
		var rest = Symbols.Except(order).ToList();
		for (int k = 0, next = 0; k < 11; k++)
		{
			int row = System.Array.IndexOf(Rows, k);
			var symbol = row >= 0 ? order[row] : rest[next++];
			var go = Engine.Objects.First(g => g.name == "SL_Roll0" + reel + "_" + symbol);
			go.transform.localPosition = new Vector3(0, 0, Stop(k));
		}
	}

	static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		go.MakePrefab();
		return go;
	}

	static void Box(GameObject go, float width, float height, float depth)
	{
		go.AddComponent<Collider>().size = new Vector3(width, height, depth);
	}

	static void Button(string name, GameObject parent)
	{
		var button = Make(name, parent);
		button.AddComponent<UIImageButton>();
		// Look lists a button as usable only while this collider is enabled.
		Box(button, 80, 40, 1);
	}

	static UILabel Label(string name, GameObject parent, string text)
	{
		var label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static Texture2D Texture(string name)
	{
		return new Texture2D(1, 1) { name = name };
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
