/*
 * Runs a five-reel, fifteen-line slot machine screen on Unity and NGUI. Button handlers set lines
 * and bet and take the stake, then CheckAllLineConditions scores the symbol codes in storeobjects
 * line by line and adds payouts to TotalCredit. The per-line arrays matchedObjectCount,
 * awardShowBool and lineDisplayAfter hold one spin's results: CommonSpinMax clears them, scoring
 * fills them, and Update with the repeating timers from Start blinks winning lines and turns their
 * animations off. DisplayWonamountFun compares TotalCredit with the balance saved at spin time to
 * report the win and pick a popup. Bonus-symbol wins open a mini game, the first time through a
 * timed tutorial.
 */
using UnityEngine;
using System.Collections;
using System;


public class MainGameFunctionality : MonoBehaviour 
{
	#region Variable Declarations
	//Game Creation
	private int deactiveRewardCount;                  
	/// <summary>
	/// Spin countdown: CommonSpinMax sets it to 6 and forSpin takes one off every 0.5 s, so a spin
	/// lasts about 3 s. Update treats 0 as idle, the only state in which line previews and win
	/// blinks are drawn.
	/// </summary>
	public  int  ObjectSpin;
	public  int MGCounterTime;		
	/// <summary>
	/// Multiplier applied to every pay-table entry. It always equals BetValueNumber, because
	/// LineBetValue/LineValueNumber divides an exact product back out, e.g. 15 lines × bet 3 = 45
	/// and 45/15 = 3.
	/// </summary>
	public  int CalculatePerlineScore;
	/// <summary>
	/// Player balance: CommonSpinMax takes the stake from it, CommonLineConditionsTest adds line
	/// wins and Purchasedcoins adds bought packs.
	/// </summary>
	public 	int TotalCredit;
	/// <summary>
	/// Balance just after the stake was taken, or just after a purchase; DisplayWonamountFun and
	/// waitForMiniGame treat anything above it as this spin's win.
	/// </summary>
	public  int forCalculateTotalcredit;
	/// <summary>
	/// Bet per line, cycled 1..5 by OnBetClick.
	/// </summary>
	private int BetValueNumber;
	/// <summary>
	/// Active payline count, cycled 1..15 by OnLineClick and set to 15 by Start and OnMaxClick, so
	/// it never reaches 0 and the per-line divisions stay valid. It also picks where the
	/// CheckAllLineConditions chain starts.
	/// </summary>
	private int LineValueNumber;
	/// <summary>
	/// Stake for one spin, lines × bet.
	/// </summary>
	private int LineBetValue;	
	/// <summary>
	/// Payout of the line scored last; each winning line overwrites it before it is added to
	/// TotalCredit.
	/// </summary>
	private int tempStoreScore;
	private int wonAmount;
	/// <summary>
	/// Consecutive winning spins, read by AwardsPopupFun. A spin with no win and no mini game
	/// resets it, and so does the three-in-a-row popup.
	/// </summary>
	private int countofAward;
	/// <summary>
	/// Cell indices for the line being lit or cleared, as LinesArray.GetLineNoFunction returns
	/// them; only the first matchedObjectCount+1 entries are read.
	/// </summary>
	private int[] linearray=new int[5];
	//For Mini Game
	public bool isLineconditionchecked;	
	/// <summary>
	/// Symbol code of each of the 15 visible cells, in the numbering GetNo uses (0 none, 1 to 9
	/// symbols). Every line takes its p-th cell from indices 3p..3p+2, so each group of three
	/// consecutive entries is one reel.
	/// </summary>
	public  int[] storeobjects=new int[15];
	//Bool Variables
	public bool isMinigame;					
	public bool isCameFromMG;
	public bool isFirstinatancevampire;
	public bool isResponceServer;
	public bool isnonetwork;
	public bool isnocredits;
/// <summary>
/// The three popup flags below are read by AwardsPopupFun. This one is set to false only in Start,
/// so the first-reward popup can appear once per run.
/// </summary>
private bool isFirstpopupDisplay;
	private bool isJockpotpopupDisplay;
	private bool isMinigamepopupDisplay;
	
	//GUI
	private UIImageButton[] nGUIButtons= new UIImageButton[7];
	/// <summary>
	/// Entries 0..4 are the five pack buttons and entry 5 is the table's back button; both collider
	/// loops cover all six.
	/// </summary>
	private UIImageButton[] BuyButtons=new UIImageButton[6];
	/// <summary>
	/// Filled in Start: 0 line count, 1 bet, 2 credit, 3 stake, 4 amount won, 5 message.
	/// </summary>
	private UILabel[] nGUILabel= new UILabel[6];
	//GO's 
	public Transform parentAwardPopup;
	public   GameObject PayTableGo;
	private GameObject payTableBG;
	public GameObject ButtonParent;
	private GameObject LabelParent;
	public   GameObject BuyCoinTableGo;
	//GameObjects
	private GameObject[] LineTextures=new GameObject[15];
	/// <summary>
	/// Winning-line overlays, blinked from lineDisplayAfter; the plain LineTextures above them are
	/// the preview lines blinked from lineDisplaybefore.
	/// </summary>
	private GameObject[] AfterAwardLineTextures=new GameObject[15];
	private GameObject MiniGameParentGo;
	private GameObject MGBaseParentGo;
	private GameObject	CandleParentGo;
	private	GameObject	FogParentGo;
	private	GameObject	ColliderParentGo;
	private	GameObject	MessageDisplayGo;
	private	GameObject	AwardSpriteParentGo;
	private	GameObject	LineIndicatorsParentGo;
	
	//For Lines And AfterCondition
	private int[] matchedObjectCount=new int[15];
	/// <summary>
	/// Preview blink countdown per line: LineBeforeAddVal sets it to 4 for active lines and
	/// BeforeLinesDisplay shows the line at 3 and 1.
	/// </summary>
	private int[] lineDisplaybefore=new int[15];
	/// <summary>
	/// A winning line's blink countdown starts at 5, the first visible step in AfterLinesDisplay.
	/// </summary>
	private int[] lineDisplayAfter=new int[15];
	/// <summary>
	/// True for each line that paid or was flagged this spin; it gates lighting the symbol
	/// animations and later switching them off.
	/// </summary>
	private bool[] awardShowBool =new bool[15];
	//Objects
	private UISprite[] LineIndicators=new UISprite[18];
	/// <summary>
	/// Each animation array holds one object per cell (0..14), indexed by the cell numbers taken
	/// from linearray.
	/// </summary>
	private GameObject[] BatAnim=new GameObject[15];
	private GameObject[] Coffin_anim=new GameObject[15];
	private GameObject[] Cross_anim=new GameObject[15];
	private GameObject[] GirlBite_anim=new GameObject[15];
	private GameObject[] Moon_anim=new GameObject[15];
	private GameObject[] Skull_candle_anim=new GameObject[15];
	private GameObject[] WoodenStake_Anim=new GameObject[15];
	/// <summary>
	/// Left and right lamps, lit while any winning line is in a visible blink step.
	/// </summary>
	private GameObject[] LightAnim=new GameObject[2];
	private GameObject[] Wolf_Anim=new GameObject[15];
	private GameObject[] HandHoldingHeart_Anim=new GameObject[15];
	
	//Bonus
	public int mgBonusVal;
	//Coin packs of BuyCoinButton_1..5
	private int[] BuyCoinPackCoins={1000,2500,6000,15000,40000};
	/// <summary>
	/// Index into BuyCoinPackCoins of the purchase waiting on AppStore; Purchasedcoins reads it
	/// when the answer arrives.
	/// </summary>
	private int buyingPack;
	//Object Values
	private int[] BsValue=new int[4];
	/// <summary>
	/// Pay tables are filled by ObjectValFunction and indexed by matchedObjectCount − 1, so entries
	/// 0..3 pay for two to five of a kind.
	/// </summary>
	private int[] DsValue=new int[4];
	private int[] EsValue=new int[4];
	private int[] FsValue=new int[4];
	private int[] HsValue=new int[4];
	private int[] IsValue=new int[4];
	/// <summary>
	/// Only three entries, since symbol 1 pays from three in a row and is indexed by
	/// matchedObjectCount − 2.
	/// </summary>
	private int[] AsValue=new int[3];
	private int[] M10sValue=new int[4];
	//Prefabs
	private GameObject[] awardPreafb=new GameObject[5];
	/// <summary>
	/// Popup prefabs by slot: 0 first reward, 1 two wins in a row, 2 three in a row, 3 jackpot, 4
	/// mini game; awardPreafb holds the live instance for each slot.
	/// </summary>
	public GameObject[] storePreafb=new GameObject[5];
	
	
	//Fb Share
	private string userId=string.Empty;
	public 	GameObject  FbShareParentGo;
	private UILabel	FbShareScoreLabel;
	/// <summary>
	/// Share and close buttons of the share panel; the login and logout pair is kept separately in
	/// FBButtons below.
	/// </summary>
	private UIImageButton[] FbButtons= new UIImageButton[2];
	private GameObject[] FbxParentGo=new GameObject[1];
	//For facebook Login
	private UIImageButton[] FBButtons= new UIImageButton[2];
	/// <summary>
	/// Found only once, in Awake, and not read afterwards by this class.
	/// </summary>
	private GameObject[] nGUIParentGo=new GameObject[1];
	private bool isFBLoggedIn;
	private bool isFBLogInSuccessful;
	private string  username;
	private string  shareCaption;
	private string  shareDescription;
	
	//FBLike Button
	private UIImageButton FBLikeButton;
	private GameObject[] LinesLeftRightpanel= new GameObject[2];
	private Texture2D[] payBuy_baseplate=new Texture2D[2];
	private GameObject[] PopUpNoNetworkloginGo=new GameObject[2];
	/// <summary>
	/// Label roles: 0 and 1 for login without network, 2 for a purchase without network, 3 for
	/// running out of credit.
	/// </summary>
	private UILabel[] PopUpNoNetworklogin_label=new UILabel[4];
	
	//For MiniGame Tutorial
	private GameObject MgTutorialGo;
	private GameObject DaggerTutorialGo;
	private GameObject HandTutorialGo;
	private GameObject[] MGBaseParent_tutGo=new GameObject[6];
	private GameObject TutorialbasePlateGo;
	
	/// <summary>
	/// Seconds elapsed in the tutorial, counted by MGTInvoke; MGT_function keys every step to a
	/// value of it.
	/// </summary>
	public int MGT_Count;
	private GameObject[] MGT_Label=new GameObject[5];
	public Texture2D[] VampireOpenTextures=new Texture2D[3];
	private GameObject HandSpriteGo;
	/// <summary>
	/// Tutorial stage 0..4. MGT_Count holds each value for a whole second of frames, so this stage
	/// number stops a step from replaying on every frame.
	/// </summary>
	public int isHandtapped;
	private GameObject VampireTutorialGo;
	private GameObject BloodSplit_tutGo;
	public Texture2D[] DaggerTexture=new Texture2D[2];
	/// <summary>
	/// Gate for MGTInvoke's counting; set by MGTActiveFunction and cleared at step 35.
	/// </summary>
	private bool isMGTRunning;
	public GameObject MGBubbleGo;
	public Transform parentMGTutorials;
	public TweenAlpha[] TWA=new TweenAlpha[5];
	public GameObject[] MGT_storePreafb=new GameObject[5];
	/// <summary>
	/// Reset in CommonSpinMax; when set, waitForMiniGame has chosen the tutorial and does not also
	/// start the mini game directly.
	/// </summary>
	private bool isMGTutorialShowned;
	/// <summary>
	/// One flag per tutorial label, so each label is instantiated once per tutorial run; all are
	/// cleared at step 35.
	/// </summary>
	private bool[] mglabelInstance=new bool[5];
	//For Ready Label
	public GameObject MgReadyParent;
	public GameObject[] ReadyLabel=new GameObject[2];
	private GameObject MgReadyCollide;
	public GameObject[] ReadyLabelPrefab=new GameObject[2];
	public Transform MGReady_Parent_trans;
	public bool isRadyLabelisShowned;
	/// <summary>
	/// Armed by MiniGameLinesConditionCheckFun. Whichever of goToMiniGame or the tutorial's last
	/// step creates the two ready labels first clears it, so they are made once.
	/// </summary>
	private bool isReadyLabelinstance;
	
	//Sounds
	//GUI
	private UIImageButton[] SoundButton=new UIImageButton[2];
	/// <summary>
	/// Index 0 is the "on" button and index 1 the "off" button, same as SoundButton; Start hides
	/// index 1 of each pair.
	/// </summary>
	private UIImageButton[] MusicButton=new UIImageButton[2];
	//bool
	public bool isSound;
	/// <summary>
	/// Read every frame by Update to mute BGMusicAudioSource; isSound does the same for
	/// MyAudioSource.
	/// </summary>
	public bool isMusic;
	//AudioSource
	public  AudioSource MyAudioSource;
	public  AudioSource BGMusicAudioSource;
	public  AudioClip[] ButtonSound=new AudioClip[2];
	//GameObjects
	private GameObject	CoinsDropSoundGO;
	private GameObject[] ReelStopGo=new GameObject[5];
	
	
	#endregion
	
	#region Line Conditions
   //Checking total Line Conditions
	public void CheckAllLineConditions()
	{
		if(LineValueNumber==1)
		{
			LineOneFuntion();
		}	
		else if(LineValueNumber==2)
		{
			LineTwoFuntion();
		}
		else if(LineValueNumber==3)
		{
			LineThreeFuntion();
		}
		else if(LineValueNumber==4)
		{
			LineFourFuntion();
		}
		else if(LineValueNumber==5)
		{
			LineFiveFuntion();
		}
		else if(LineValueNumber==6)
		{
			LineSixFuntion();
		}
		else if(LineValueNumber==7)
		{
			LineSevenFuntion();
		}
		else if(LineValueNumber==8)
		{
			LineEightFuntion();
		}
		else if(LineValueNumber==9)
		{
			LineNineFuntion();
		}
		else if(LineValueNumber==10)
		{
			LineTenFuntion();
		}
		else if(LineValueNumber==11)
		{
			LineElevenFuntion();
		}
		else if(LineValueNumber==12)
		{
			LineTweleveFuntion();
		}
		else if(LineValueNumber==13)
		{
			LineThirteenFuntion();
		}
		else if(LineValueNumber==14)
		{
			LineFourteenFuntion();
		}
		else if(LineValueNumber==15)
		{
			LineFifteenFuntion();
		}
		// Runs after every active line is scored, so isMinigame reflects all of this spin's bonus
		// lines.
		MiniGameLinesConditionCheckFun();
	}
	
	
	private void CommonLineConditionsTest(int Linenumber,int LineMatchVal,int StoreObject)
	{
		// A count of 0 means the first two cells differed, so nothing is paid or flagged.
		if (matchedObjectCount[Linenumber]>0) 
		{
			if (StoreObject==2) 
			{
				tempStoreScore=BsValue[LineMatchVal-1]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			else if (StoreObject==3) 
			{
				tempStoreScore=DsValue[LineMatchVal-1]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			else if (StoreObject==4) 
			{
				tempStoreScore=EsValue[LineMatchVal-1]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			else if (StoreObject==5) 
			{
				tempStoreScore=FsValue[LineMatchVal-1]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			else if (StoreObject==6) 
			{
				tempStoreScore=HsValue[LineMatchVal-1]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			else if (StoreObject==7) 
			{
				tempStoreScore=IsValue[LineMatchVal-1]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			else if (StoreObject==8) 
			{
				tempStoreScore=M10sValue[LineMatchVal-1]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			else if (StoreObject==9) 
			{
				// Symbol 9 pays nothing here; flagging the line is what lets SetAwardGlowing start
				// the mini game.
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
			}
			// Symbol 1 needs at least three in a row, so a count of 1 stays unpaid and unflagged.
			// LineMatchVal − 2 maps counts 2..4 to entries 0..2.
			if (matchedObjectCount[Linenumber]>1 && StoreObject==1) 
			{
				tempStoreScore=AsValue[LineMatchVal-2]*CalculatePerlineScore;
				TotalCredit=TotalCredit+ this.tempStoreScore;
				lineDisplayAfter[Linenumber]=5;
				awardShowBool[Linenumber]=true;
				// Only five of symbol 1 reach the 150 entry; the flag makes AwardsPopupFun show
				// the jackpot popup.
				if (AsValue[LineMatchVal-2]==150) 
				{
					isJockpotpopupDisplay=true;
					Debug.Log("Jackpot");
				}
			}
				
		}
	}
	
	//Setting Sprite Anim Awards
	public void SetAwardGlowing(int val,int StoreObject)
	{
		// Lights the symbol animation on the first matchedObjectCount+1 cells of the line. It
		// depends on CommonLineConditionsTest having run first, because each branch also needs
		// awardShowBool for this line.
		linearray=LinesArray.GetLineNoFunction(val);
		if (matchedObjectCount[val]>0) 
		{
			if (StoreObject==2 && awardShowBool[val])
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					WoodenStake_Anim[linearray[i]].SetActive(true);
				}
			}
			if (StoreObject==3 && awardShowBool[val]) 
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					Moon_anim[linearray[i]].SetActive(true);
				}
			}
			if (StoreObject==4 && awardShowBool[val]) 
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					GirlBite_anim[linearray[i]].SetActive(true);
				}
			}
			if (StoreObject==5 && awardShowBool[val]) 
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					Skull_candle_anim[linearray[i]].SetActive(true);
				}
			}
			if (StoreObject==6 && awardShowBool[val]) 
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					Coffin_anim[linearray[i]].SetActive(true);
				}
			}
			if (StoreObject==7 && awardShowBool[val]) 
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					BatAnim[linearray[i]].SetActive(true);
				}
			}
			// Mirrors the pay rule for symbol 1: a run of two is never lit because it was never
			// flagged.
			if (StoreObject==1 &matchedObjectCount[val]>1 && awardShowBool[val]) 
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					Cross_anim[linearray[i]].SetActive(true);
				}
			}
			if (StoreObject==8 && awardShowBool[val]) 
			{
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					Wolf_Anim[linearray[i]].SetActive(true);
				}
			}
			if (StoreObject==9 && awardShowBool[val]) 
			{
				// Keeps the longest bonus run across this spin's lines; runs of 3 and 4 cells
				// leave mgBonusVal at 4.
				if (mgBonusVal<(matchedObjectCount[val]+1)) {
					mgBonusVal=matchedObjectCount[val]+1;	
				}
				isMinigame=true;
				for (int i=0; i<(matchedObjectCount[val]+1); i++) 
				{
					
					HandHoldingHeart_Anim[linearray[i]].SetActive(true);
				}
			}
		}
	}
	
	
	//LIne Functions
	private void LineEightFuntion()
	{
		LineSevenFuntion();
		if (storeobjects[0]!=0) 
		{
			if (storeobjects[0]==storeobjects[3]) 
			{
				if (storeobjects[3]==storeobjects[7]) 
				{
					if (storeobjects[7]==storeobjects[11]) 
					{
						if (storeobjects[11]==storeobjects[14]) 
						{
							matchedObjectCount[7]=4; 
						}
						else
						{
							matchedObjectCount[7]=3; 
						}
					}
					else
					{
						matchedObjectCount[7]=2;
					}
				}
				else
				{
					matchedObjectCount[7]=1;
				}
				CommonLineConditionsTest(7,matchedObjectCount[7],storeobjects[0]);
				SetAwardGlowing(7,storeobjects[0]);
			}
		}
	}
	
	private void LineElevenFuntion()
	{
		LineTenFuntion();
		if (storeobjects[1]!=0) 
		{
			if (storeobjects[1]==storeobjects[5]) 
			{
				if (storeobjects[5]==storeobjects[8]) 
				{
					if (storeobjects[8]==storeobjects[11]) 
					{
						if (storeobjects[11]==storeobjects[13]) 
						{
							matchedObjectCount[10]=4; 
						}
						else
						{
							matchedObjectCount[10]=3; 
						}
					}
					else
					{
						matchedObjectCount[10]=2;
					}
				}
				else
				{
					matchedObjectCount[10]=1;
				}
				CommonLineConditionsTest(10,matchedObjectCount[10],storeobjects[1]);
				SetAwardGlowing(10,storeobjects[1]);
			}
		}
	}

	private void LineFifteenFuntion()
	{
		LineFourteenFuntion();
		if (storeobjects[2]!=0) 
		{
			if (storeobjects[2]==storeobjects[4]) 
			{
				if (storeobjects[4]==storeobjects[8]) 
				{
					if (storeobjects[8]==storeobjects[10]) 
					{
						if (storeobjects[10]==storeobjects[14]) 
						{
							matchedObjectCount[14]=4; 
						}
						else
						{
							matchedObjectCount[14]=3; 
						}
					}
					else
					{
						matchedObjectCount[14]=2;
					}
				}
				else
				{
					matchedObjectCount[14]=1;
				}
				CommonLineConditionsTest(14,matchedObjectCount[14],storeobjects[2]);
				SetAwardGlowing(14,storeobjects[2]);
			}
		}
	}
	private void LineFiveFuntion()
	{
		LineFourFuntion();
		if (storeobjects[2]!=0) 
		{
			if (storeobjects[2]==storeobjects[4]) 
			{
				if (storeobjects[4]==storeobjects[6]) 
				{
					if (storeobjects[6]==storeobjects[10]) 
					{
						if (storeobjects[10]==storeobjects[14]) 
						{
							matchedObjectCount[4]=4; 
						}
						else
						{
							matchedObjectCount[4]=3; 
						}
					}
					else
					{
						matchedObjectCount[4]=2;
					}
				}
				else
				{
					matchedObjectCount[4]=1;
				}
				CommonLineConditionsTest(4,matchedObjectCount[4],storeobjects[2]);
				SetAwardGlowing(4,storeobjects[2]);
			}
		}
	}
	
	private void LineFourFuntion()
	{
		LineThreeFuntion();
		if (storeobjects[0]!=0) 
		{
			if (storeobjects[0]==storeobjects[4]) 
			{
				if (storeobjects[4]==storeobjects[8]) 
				{
					if (storeobjects[8]==storeobjects[10]) 
					{
						if (storeobjects[10]==storeobjects[12]) 
						{
							matchedObjectCount[3]=4; 
						}
						else
						{
							matchedObjectCount[3]=3; 
						}
					}
					else
					{
						matchedObjectCount[3]=2;
					}
				}
				else
				{
					matchedObjectCount[3]=1;
				}
				CommonLineConditionsTest(3,matchedObjectCount[3],storeobjects[0]);
				SetAwardGlowing(3,storeobjects[0]);
			}
		}
	}
	
	private void LineFourteenFuntion()
	{
		LineThirteenFuntion();
		if (storeobjects[0]!=0) 
		{
			if (storeobjects[0]==storeobjects[4]) 
			{
				if (storeobjects[4]==storeobjects[6]) 
				{
					if (storeobjects[6]==storeobjects[10]) 
					{
						if (storeobjects[10]==storeobjects[12]) 
						{
							matchedObjectCount[13]=4; 
						}
						else
						{
							matchedObjectCount[13]=3; 
						}
					}
					else
					{
						matchedObjectCount[13]=2;
					}
				}
				else
				{
					matchedObjectCount[13]=1;
				}
				CommonLineConditionsTest(13,matchedObjectCount[13],storeobjects[0]);
				SetAwardGlowing(13,storeobjects[0]);
			}
		}
	}
	
	private void LineNineFuntion()
	{
		LineEightFuntion();
		if (storeobjects[2]!=0) 
		{
			if (storeobjects[2]==storeobjects[5]) 
			{
				if (storeobjects[5]==storeobjects[7]) 
				{
					if (storeobjects[7]==storeobjects[9]) 
					{
						if (storeobjects[9]==storeobjects[12]) 
						{
							matchedObjectCount[8]=4; 
						}
						else
						{
							matchedObjectCount[8]=3; 
						}
					}
					else
					{
						matchedObjectCount[8]=2;
					}
				}
				else
				{
					matchedObjectCount[8]=1;
				}
				CommonLineConditionsTest(8,matchedObjectCount[8],storeobjects[2]);
				SetAwardGlowing(8,storeobjects[2]);
			}
		}
	}
	/// <summary>
	/// End of the chain: line index 0 uses cells 1, 4, 7, 10, 13. Matching walks left to right and
	/// stops at the first mismatch; codes 6,6,6,2,6 give count 2, three in a row. A 0 in the first
	/// cell is an empty cell and never starts a line.
	/// </summary>
	private void LineOneFuntion()
	{
		if (storeobjects[1]!=0) 
		{
			if (storeobjects[1]==storeobjects[4]) 
			{
				if (storeobjects[4]==storeobjects[7]) 
				{
					if (storeobjects[7]==storeobjects[10]) 
					{
						if (storeobjects[10]==storeobjects[13]) 
						{
							matchedObjectCount[0]=4; 
						}
						else
						{
							matchedObjectCount[0]=3; 
						}
					}
					else
					{
						matchedObjectCount[0]=2;
					}
				}
				else
				{
					matchedObjectCount[0]=1;
				}
				// Payout comes before lighting, because SetAwardGlowing only lights lines this
				// call has flagged.
				CommonLineConditionsTest(0,matchedObjectCount[0],storeobjects[1]);
				SetAwardGlowing(0,storeobjects[1]);
			}
		}
	}
	private void LineSevenFuntion()
	{
		LineSixFuntion();
		if (storeobjects[1]!=0) 
		{
			if (storeobjects[1]==storeobjects[5]) 
			{
				if (storeobjects[5]==storeobjects[7]) 
				{
					if (storeobjects[7]==storeobjects[9]) 
					{
						if (storeobjects[9]==storeobjects[13]) 
						{
							matchedObjectCount[6]=4; 
						}
						else
						{
							matchedObjectCount[6]=3; 
						}
					}
					else
					{
						matchedObjectCount[6]=2;
					}
				}
				else
				{
					matchedObjectCount[6]=1;
				}
				CommonLineConditionsTest(6,matchedObjectCount[6],storeobjects[1]);
				SetAwardGlowing(6,storeobjects[1]);
			}
		}
	}
	
	private void LineSixFuntion()
	{
		LineFiveFuntion();
		if (storeobjects[1]!=0) 
		{
			if (storeobjects[1]==storeobjects[3]) 
			{
				if (storeobjects[3]==storeobjects[7]) 
				{
					if (storeobjects[7]==storeobjects[11]) 
					{
						if (storeobjects[11]==storeobjects[13]) 
						{
							matchedObjectCount[5]=4; 
						}
						else
						{
							matchedObjectCount[5]=3; 
						}
					}
					else
					{
						matchedObjectCount[5]=2;
					}
				}
				else
				{
					matchedObjectCount[5]=1;
				}
				CommonLineConditionsTest(5,matchedObjectCount[5],storeobjects[1]);
				SetAwardGlowing(5,storeobjects[1]);
			}
		}
	}
	
	private void LineTenFuntion()
	{
		LineNineFuntion();
		if (storeobjects[1]!=0) 
		{
			if (storeobjects[1]==storeobjects[3]) 
			{
				if (storeobjects[3]==storeobjects[6]) 
				{
					if (storeobjects[6]==storeobjects[9]) 
					{
						if (storeobjects[9]==storeobjects[13]) 
						{
							matchedObjectCount[9]=4; 
						}
						else
						{
							matchedObjectCount[9]=3; 
						}
					}
					else
					{
						matchedObjectCount[9]=2;
					}
				}
				else
				{
					matchedObjectCount[9]=1;
				}
				CommonLineConditionsTest(9,matchedObjectCount[9],storeobjects[1]);
				SetAwardGlowing(9,storeobjects[1]);
			}
		}
	}
	private void LineThirteenFuntion()
	{
		LineTweleveFuntion();
		if (storeobjects[2]!=0) 
		{
			if (storeobjects[2]==storeobjects[4]) 
			{
				if (storeobjects[4]==storeobjects[7]) 
				{
					if (storeobjects[7]==storeobjects[10]) 
					{
						if (storeobjects[10]==storeobjects[14]) 
						{
							matchedObjectCount[12]=4; 
						}
						else
						{
							matchedObjectCount[12]=3; 
						}
					}
					else
					{
						matchedObjectCount[12]=2;
					}
				}
				else
				{
					matchedObjectCount[12]=1;
				}
				CommonLineConditionsTest(12,matchedObjectCount[12],storeobjects[2]);
				SetAwardGlowing(12,storeobjects[2]);
			}
		}
	}
	private void LineThreeFuntion()
	{
		LineTwoFuntion();
		if (storeobjects[2]!=0) 
		{
			if (storeobjects[2]==storeobjects[5]) 
			{
				if (storeobjects[5]==storeobjects[8]) 
				{
					if (storeobjects[8]==storeobjects[11]) 
					{
						if (storeobjects[11]==storeobjects[14]) 
						{
							matchedObjectCount[2]=4; 
						}
						else
						{
							matchedObjectCount[2]=3; 
						}
					}
					else
					{
						matchedObjectCount[2]=2;
					}
				}
				else
				{
					matchedObjectCount[2]=1;
				}
				CommonLineConditionsTest(2,matchedObjectCount[2],storeobjects[2]);
				SetAwardGlowing(2,storeobjects[2]);
			}
		}
	}
	private void LineTweleveFuntion()
	{
		LineElevenFuntion();
		if (storeobjects[0]!=0) 
		{
			if (storeobjects[0]==storeobjects[4]) 
			{
				if (storeobjects[4]==storeobjects[7]) 
				{
					if (storeobjects[7]==storeobjects[10]) 
					{
						if (storeobjects[10]==storeobjects[12]) 
						{
							matchedObjectCount[11]=4; 
						}
						else
						{
							matchedObjectCount[11]=3; 
						}
					}
					else
					{
						matchedObjectCount[11]=2;
					}
				}
				else
				{
					matchedObjectCount[11]=1;
				}
				CommonLineConditionsTest(11,matchedObjectCount[11],storeobjects[0]);
				SetAwardGlowing(11,storeobjects[0]);
			}
		}
	}
	private void LineTwoFuntion()
	{
		LineOneFuntion();
		if (storeobjects[0]!=0) 
		{
			if (storeobjects[0]==storeobjects[3]) 
			{
				if (storeobjects[3]==storeobjects[6]) 
				{
					if (storeobjects[6]==storeobjects[9]) 
					{
						if (storeobjects[9]==storeobjects[12]) 
						{
							matchedObjectCount[1]=4; 
						}
						else
						{
							matchedObjectCount[1]=3; 
						}
					}
					else
					{
						matchedObjectCount[1]=2;
					}
				}
				else
				{
					matchedObjectCount[1]=1;
				}
				CommonLineConditionsTest(1,matchedObjectCount[1],storeobjects[0]);
				SetAwardGlowing(1,storeobjects[0]);
			}
		}
	}
	#endregion
	
	#region MiniGame Lines Condition Check
	/// <summary>
	/// On a bonus win this arms the mini-game popup for AwardsPopupFun and the ready labels for
	/// goToMiniGame, then waits 2 s before choosing between tutorial and mini game.
	/// </summary>
	private void MiniGameLinesConditionCheckFun()
	{
		if (isMinigame) {
			isMinigamepopupDisplay=true;
			StartCoroutine(waitForMiniGame(2));
			isReadyLabelinstance=true;
		}
	}
	
	
	/// <summary>
	/// If the spin also paid coins, the tutorial or mini game starts after a further 2 s; without
	/// coins it starts at once. Either way the tutorial is chosen only when the FirstMiniGame
	/// preference is still 0.
	/// </summary>
	private IEnumerator waitForMiniGame(int wait)
	{
		yield return new WaitForSeconds(wait);
		
		if (TotalCredit>forCalculateTotalcredit) {
			nGUILabel[5].text="Congrats you got MiniGame";
			// PlayerPrefs keeps FirstMiniGame across sessions, so after it is set to 1 the
			// tutorial does not run again. The tutorial's own step 34 then starts the mini game.
			if (PlayerPrefs.GetInt("FirstMiniGame")==0) 
			{
					isMGTutorialShowned=true;
					HideAwardLineSprite();
					StartCoroutine(waitMiniGameTutorial(2));
					PlayerPrefs.SetInt("FirstMiniGame",1);
					Debug.Log("Entered Tutorial");
			}
			// Skipped when the tutorial was chosen just above, so the mini game is not opened
			// twice.
			if (!isMGTutorialShowned) 
			{
					StartCoroutine(goToMiniGame(2));
					Debug.Log("Enter MIniGame Fun+++++++++++++");
			}
		}
		else
		{
				if (PlayerPrefs.GetInt("FirstMiniGame")==0) 
				{
					isMGTutorialShowned=true;
					MGTActiveFunction();
					HideAwardLineSprite();
					PlayerPrefs.SetInt("FirstMiniGame",1);
					Debug.Log("Entered Tutorial");
				}	
				if (!isMGTutorialShowned) {
					StartCoroutine(goToMiniGame(0));
					Debug.Log("Enter MIniGame Fun************");
				}
		}
	}
	/// <summary>
	/// Marks the tutorial as chosen again after the delay, then starts it.
	/// </summary>
	private IEnumerator waitMiniGameTutorial(int wait)
	{
		yield return new WaitForSeconds(wait);
		isMGTutorialShowned=true;
		
		MGTActiveFunction();
		Debug.Log("Entered Tutorial");
	}
	/// <summary>
	/// Swaps the slot screen for the mini game: hides fog, colliders, buttons and the main scene
	/// parent.
	/// </summary>
	private IEnumerator goToMiniGame(int wait)
	{
		
		yield return new WaitForSeconds(wait);
		MiniGameParentGo.SetActive(true);
		FogParentGo.SetActive(false);
		isRadyLabelisShowned=true;
		ColliderParentGo.SetActive(false);
		ButtonParent.SetActive(false);
		isFirstinatancevampire=true;
		FbxParentGo[0].SetActive(false);
		// Destroys every popup slot, unlike the share and close handlers, which destroy only the
		// first non-null one.
		for (int i=0; i<5; i++) 
		{
			if (awardPreafb[i] !=null) {
				Destroy(awardPreafb[i]);
			}
		}
		// Needs FirstMiniGame already 1 and the ready flag still armed; the two ready labels sit
		// 80 units above and below the centre.
		if (PlayerPrefs.GetInt("FirstMiniGame")==1 & isReadyLabelinstance) {
			ReadyLabel[0]=  Instantiate(ReadyLabelPrefab[0], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			ReadyLabel[0].transform.parent=MGReady_Parent_trans.transform;
			ReadyLabel[0].transform.localPosition=new Vector3(0.5f,80f,-20f);
			ReadyLabel[0].transform.localScale=new Vector3(31f,31f,1f);
			ReadyLabel[1]=  Instantiate(ReadyLabelPrefab[1], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			ReadyLabel[1].transform.parent=MGReady_Parent_trans.transform;
			ReadyLabel[1].transform.localPosition=new Vector3(0.5f,-80f,-20f);
			ReadyLabel[1].transform.localScale=new Vector3(31f,31f,1f);
			
			isReadyLabelinstance=false;
			MgReadyParent.SetActive(true);
			Debug.Log("888888888888888888888888888");
		}
	}
	#endregion
	
	#region All the Lines Display Process
	/// <summary>
	/// Called every 0.4 s from Start's InvokeRepeating; only active lines count down, and each
	/// stops at 0.
	/// </summary>
	private void LineBeforeWin_Fun()
	{
		for (int i=0; i<LineValueNumber; i++) 
		{
			if (lineDisplaybefore[i]>0) 
			{
				--lineDisplaybefore[i];
			}
		}
	}
	
	/// <summary>
	/// After a Line press, each active line counts 4→3 (shown), 2 (hidden), 1 (shown), 0 (hidden):
	/// two flashes 0.4 s apart. Inactive lines get 0 so they stay dark.
	/// </summary>
	private void LineBeforeAddVal()
	{
		for (int i=0; i<LineValueNumber; i++) 
		{
			lineDisplaybefore[i]=4;
		}
		for (int i=LineValueNumber; i<15; i++) 
		{
			lineDisplaybefore[i]=0;
		}
	}
	/// <summary>
	/// Called from Update only while ObjectSpin is 0. Shows the preview of each active line on its
	/// countdown steps and hides every line past the active count.
	/// </summary>
	private void BeforeLinesDisplay()
	{
		for (int i=0; i<LineValueNumber; i++) 
		{
			// Since | binds tighter than &&, this reads as (step 3 or step 1) and not spinning.
			if ((lineDisplaybefore[i]==3)|(lineDisplaybefore[i]==1)&&ObjectSpin==0) 
			{
				LineTextures[i].SetActive(true);
			}
			else
			{
				LineTextures[i].SetActive(false);
			}
		}
		// Lines beyond the active count are forced off every frame.
		for (int i=LineValueNumber; i<15; i++)
		{
			LineTextures[i].SetActive(false);
		}
	}
	
	
	
	/// <summary>
	/// Called every 0.6 s; all 15 lines count down, since a winner can be any line.
	/// </summary>
	private void LineAfterWin_Fun()
	{
		for (int i=0; i<15; i++) 
		{
			if (lineDisplayAfter[i]>0) 
			{
				--lineDisplayAfter[i];
			}
		}
	}
	
	//After LIne Condition
	private void AfterLinesDisplay()
	{
		// Steps 5, 3 and 1 are visible: from 5 the line shows, hides, shows, hides, shows, hides,
		// three flashes over about 3 s at the 0.6 s tick.
		for (int i=0; i<15; i++)
		{
			if (lineDisplayAfter[i]==5|lineDisplayAfter[i]==3|lineDisplayAfter[i]==1) 
			{
				Debug.Log("AfterLinesDisplay Playing");
				AfterAwardLineTextures[i].SetActive(true);
				LineIndicators[i].gameObject.SetActive(true);
				LightAnim[0].SetActive(true);
				LightAnim[1].SetActive(true);
				
				// Indicators 15..17 copy the state of indicators 0..2 and are switched on and off
				// alongside them.
				if (LineIndicators[0].gameObject.activeSelf) {
					LineIndicators[15].gameObject.SetActive(true);
				}
				if (LineIndicators[1].gameObject.activeSelf) {
					LineIndicators[16].gameObject.SetActive(true);
				}
				if (LineIndicators[2].gameObject.activeSelf) {
					LineIndicators[17].gameObject.SetActive(true);
				}
				// Any visible line restarts the tally, so the sprites are hidden only after 15
				// tallies build up with no line visible.
				deactiveRewardCount=0;
			}
			else
			{
				AfterAwardLineTextures[i].SetActive(false);
				LineIndicators[i].gameObject.SetActive(false);
				
				if (!LineIndicators[0].gameObject.activeSelf) {
					LineIndicators[15].gameObject.SetActive(false);
				}
				if (!LineIndicators[1].gameObject.activeSelf) {
					LineIndicators[16].gameObject.SetActive(false);
				}
				if (!LineIndicators[2].gameObject.activeSelf) {
					LineIndicators[17].gameObject.SetActive(false);
				}
				
				// An awarded line that has finished turns the lamps off, but the loop runs in
				// index order, so a later visible line in the same pass turns them back on.
				if (lineDisplayAfter[i]==0 && awardShowBool[i]) {
					LightAnim[0].SetActive(false);
					LightAnim[1].SetActive(false);
				}
				// This starts a new 2.1 s coroutine for every non-visible line on every frame.
				// Each one adds 1 to deactiveRewardCount when it finishes, and the sprites are
				// hidden once that tally reaches exactly 15.
				StartCoroutine(waittoDeactivereward(2.1f));
				if (deactiveRewardCount==15) {
					HideAwardLineSprite();
				}
			}
		}
	}
	/// <summary>
	/// Waits, then adds one to deactiveRewardCount.
	/// </summary>
	private IEnumerator waittoDeactivereward(float wait)
	{
		yield return new WaitForSeconds(wait);
		deactiveRewardCount++;
	}
	
	
	//General Functions
	
	//Some Reel Stops and Gets Value
	public int GetNo(string mName)
	{
		// Maps a reel sprite name to the symbol code stored in storeobjects; the reel number
		// 00..04 in the name does not change the result. "SL_Roll02_F" gives 5, and any unknown
		// name gives 0, which the line checks treat as an empty cell.
		if (mName=="SL_Roll00_A"||mName=="SL_Roll01_A"||mName=="SL_Roll02_A"||mName=="SL_Roll03_A"||mName=="SL_Roll04_A")
		{
			return 1;
		}
		if (mName=="SL_Roll00_B"||mName=="SL_Roll01_B"||mName=="SL_Roll02_B"||mName=="SL_Roll03_B"||mName=="SL_Roll04_B")
		{
			return 2;
		}
		if (mName=="SL_Roll00_D"||mName=="SL_Roll01_D"||mName=="SL_Roll02_D"||mName=="SL_Roll03_D"||mName=="SL_Roll04_D")
		{
			return 3;
		}
		if (mName=="SL_Roll00_E"||mName=="SL_Roll01_E"||mName=="SL_Roll02_E"||mName=="SL_Roll03_E"||mName=="SL_Roll04_E")
		{
			return 4;
		}
		if (mName=="SL_Roll00_F"||mName=="SL_Roll01_F"||mName=="SL_Roll02_F"||mName=="SL_Roll03_F"||mName=="SL_Roll04_F")
		{
			return 5;
		}
		if (mName=="SL_Roll00_H"||mName=="SL_Roll01_H"||mName=="SL_Roll02_H"||mName=="SL_Roll03_H"||mName=="SL_Roll04_H")
		{
			return 6;
		}
		if (mName=="SL_Roll00_I"||mName=="SL_Roll01_I"||mName=="SL_Roll02_I"||mName=="SL_Roll03_I"||mName=="SL_Roll04_I")
		{
			return 7;
		}
		if (mName=="SL_Roll00_M10"||mName=="SL_Roll01_M10"||mName=="SL_Roll02_M10"||mName=="SL_Roll03_M10"||mName=="SL_Roll04_M10")
		{
			return 8;
		}
		if (mName=="SL_Roll00_M20"||mName=="SL_Roll01_M20"||mName=="SL_Roll02_M20"||mName=="SL_Roll03_M20"||mName=="SL_Roll04_M20")
		{
			return 9;
		}
		return 0;
	}
	#endregion
	
	
	#region BUttons Click's
	
	//Spin Button
	private void OnSpinClick(GameObject GO)
	{
		// Spins with the current line and bet values.
		CommonSpinMax();
		audio.PlayOneShot(ButtonSound[0]);
	}
	
	//Max Button
	private void OnMaxClick(GameObject GO)
	{
		// Max picks 15 lines at bet 5, a stake of 75 (5 per line), and spins at once.
		LineValueNumber=15;
		BetValueNumber=5;
		// Per-line multiplier set directly; OnLineClick would derive the same 75/15 = 5.
		CalculatePerlineScore=BetValueNumber;
		CommonSpinMax();
		audio.PlayOneShot(ButtonSound[1]);
	}
	//Line Button
	private void OnLineClick(GameObject GO)
	{
		// Wraps from 15 back to 1.
		LineValueNumber++;
		if (LineValueNumber>15) 
		{
			LineValueNumber=1;
		}
		nGUILabel[0].text=LineValueNumber.ToString();
		LineBetValue=LineValueNumber*BetValueNumber;
		// Lines × bet divided by lines is always the bet, e.g. 7 × 4 = 28 and 28/7 = 4.
		CalculatePerlineScore=LineBetValue/LineValueNumber;
		nGUILabel[3].text=LineBetValue.ToString();
		// Restarts the preview blink for the new line count and clears the last spin's win
		// display.
		LineBeforeAddVal();
		HideAwardLineSprite();
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	//Bet Button
	private void OnBetClick(GameObject GO)
	{
		// Wraps from 5 back to 1; unlike a line change, there is no preview blink here.
		BetValueNumber++;
		if (BetValueNumber>5) 
		{
			BetValueNumber=1;
		}
		nGUILabel[1].text=BetValueNumber.ToString();
		LineBetValue=LineValueNumber*BetValueNumber;
		// Recomputes the stake shown in label 3; the balance is only charged when a spin starts.
		CalculatePerlineScore=LineBetValue/LineValueNumber;
		nGUILabel[3].text=LineBetValue.ToString();
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	//Pay Table Button
	private void OnPayOutClick(GameObject GO)
	{
		Debug.Log("OnPayOutClick");
		// The pay table and the coin shop share one backdrop, swapping between textures 0 and 1.
		payTableBG.renderer.material.mainTexture=payBuy_baseplate[0];
		PayTableGo.SetActive(true);
		ButtonParent.SetActive(false);
		LabelParent.SetActive(false);
		payTableBG.SetActive(true);
		CandlePlacement_EnterFun();
		audio.PlayOneShot(ButtonSound[1]);
	}
	//PayOutBack Button
	private void OnPayoutBackClick(GameObject GO)
	{
		Debug.Log("OnPayoutBackClick");
		// Undoes OnPayOutClick: shows buttons and labels again, hides the backdrop and lowers the
		// candles.
		PayTableGo.SetActive(false);
		ButtonParent.SetActive(true);
		LabelParent.SetActive(true);
		payTableBG.SetActive(false);
		CandlePlacement_ExitFun();
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	//CandleAnimation
	private void CandlePlacement_EnterFun()
	{
		// Candles sit at 0 while a table is open and drop back to −5 when it closes.
		CandleParentGo.transform.localPosition=new Vector3(0f,0f,0f);
	}
	
	/// <summary>
	/// Used by both back buttons to return the candles to their resting height.
	/// </summary>
	private void CandlePlacement_ExitFun()
	{
		CandleParentGo.transform.localPosition=new Vector3(0f,-5f,0f);
	}
	
	//Buy Coin Table Button
	private void OnBuyCoinClick(GameObject GO)
	{
		Debug.Log("OnBuyCoinClick");
		// Same layout switch as the pay table, but with texture 1 and the buy-coin table.
		payTableBG.renderer.material.mainTexture=payBuy_baseplate[1];
		BuyCoinTableGo.SetActive(true);
		ButtonParent.SetActive(false);
		LabelParent.SetActive(false);
		payTableBG.SetActive(true);
		CandlePlacement_EnterFun();
		audio.PlayOneShot(ButtonSound[1]);
	}
	//Buy Coin 1
	private void OnBuyCoin_OneClick(GameObject GO)
	{
		// Each pack button passes its own 0-based index to BuyCoinPack.
		BuyCoinPack(0);
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	//Buy Coin 2
	private void OnBuyCoin_TwoClick(GameObject GO)
	{
		Debug.Log("BuyCoin_Two");
		BuyCoinPack(1);
		audio.PlayOneShot(ButtonSound[1]);
	}
	//Buy Coin 3
	private void OnBuyCoin_ThreeClick(GameObject GO)
	{
		Debug.Log("BuyCoin_Three");
		BuyCoinPack(2);
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	//Buy Coin 4
	private void OnBuyCoin_FourClick(GameObject GO)
	{
		Debug.Log("BuyCoin_Four");
		BuyCoinPack(3);
		audio.PlayOneShot(ButtonSound[1]);
	}
	//Buy Coin 5
	private void OnBuyCoin_FiveClick(GameObject GO)
	{
		Debug.Log("BuyCoin_Five");
		BuyCoinPack(4);
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	/// <summary>
	/// Asks the app store for a pack while the network is reachable, with the shop buttons off
	/// until Purchasedcoins takes the answer; otherwise shows the no-network notice.
	/// </summary>
	private void BuyCoinPack(int pack)
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) 
		{
			DeactiveBuybuttonsColliders();
			// Recorded before the request so Purchasedcoins credits the right pack. Pack 2 asks
			// for "BuyCoin_3", which adds BuyCoinPackCoins[2] = 6000 coins.
			buyingPack=pack;
			AppStore.Purchase("BuyCoin_"+(pack+1));
		}
		else
		{
			PopUpNoNetworkloginGo[0].SetActive(true);
			PopUpNoNetworklogin_label[2].gameObject.SetActive(true);
		}
	}
	
	//Buy COin Back
	private void OnBuyCoinBackClick(GameObject GO)
	{
		Debug.Log("BuyCoin_back");
		// Undoes OnBuyCoinClick; the buy buttons' colliders are not touched here.
		BuyCoinTableGo.SetActive(false);
		ButtonParent.SetActive(true);
		LabelParent.SetActive(true);
		payTableBG.SetActive(false);
		CandlePlacement_ExitFun();
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	#endregion
	
	
	//Common Spin Max Function
	private void CommonSpinMax()
	{
		// Six ticks of forSpin at 0.5 s each, about 3 s of spinning.
		ObjectSpin=6;
		LineBetValue=LineValueNumber*BetValueNumber;
		// The stake is taken before the check below; 50 credits against a 75 stake gives −25,
		// which is refunded to 50 and the spin is cancelled.
		TotalCredit=(TotalCredit-LineBetValue);
		nGUILabel[5].text="Good Luck";
		nGUILabel[5].gameObject.SetActive(true);
		MyAudioSource.Play();
		// A cancelled spin still runs the whole per-spin reset below.
		if (TotalCredit<0)
		{
			TotalCredit=(TotalCredit+LineBetValue);
			MyAudioSource.Stop();
			ObjectSpin=0;
			nGUILabel[5].text="Decrease Lines or Bet Values";
			
		}
		nGUILabel[3].text=LineBetValue.ToString();
		nGUILabel[0].text=LineValueNumber.ToString();
		nGUILabel[1].text=BetValueNumber.ToString();
		nGUILabel[2].text=TotalCredit.ToString();
		// Clears the last spin's symbols, counts, flags, blink counters and animations, so nothing
		// carries into this spin's scoring.
		for (int i=0; i<15; i++) 
		{
			storeobjects[i]=0;
			matchedObjectCount[i]=0;
			awardShowBool[i]=false;
			lineDisplayAfter[i]=0; lineDisplaybefore[i]=0;
			BatAnim[i].SetActive(false);
			Coffin_anim[i].SetActive(false);
			Cross_anim[i].SetActive(false);
			GirlBite_anim[i].SetActive(false);
			Moon_anim[i].SetActive(false);
			Skull_candle_anim[i].SetActive(false);
			WoodenStake_Anim[i].SetActive(false);
			LightAnim[0].SetActive(false);
			LightAnim[1].SetActive(false);
			AfterAwardLineTextures[i].SetActive(false);
			LineIndicators[i].gameObject.SetActive(false);
			LineTextures[i].SetActive(false);
			Wolf_Anim[i].SetActive(false);
			HandHoldingHeart_Anim[i].SetActive(false);
		}
		
		LineIndicators[15].gameObject.SetActive(false);
		LineIndicators[16].gameObject.SetActive(false);
		LineIndicators[17].gameObject.SetActive(false);
		// Win baseline: the balance after the stake, so a 1000 balance with a 75 stake makes 925
		// the point any win is measured from.
		forCalculateTotalcredit=TotalCredit;
		wonAmount=0;
		nGUILabel[4].text=wonAmount.ToString();
		isMinigame=false;
		isCameFromMG=false;
		isMGTutorialShowned=false;
		// Sets one of PhpCallingScript's registered flags on every spin, guest or Facebook.
		CommonPhp();
		CoinsDropSoundGO.SetActive(false);
		isnocredits=false;
		for (int i=0; i<5; i++) 
		{
			ReelStopGo[i].SetActive(false);
		}
		
		// Bonus size starts at 1 each spin; SetAwardGlowing only raises it.
		mgBonusVal=1;
	}
	#region Common DeactiveFun
	//Common Deactive Functions
	private void HideAwardLineSprite()
	{
		// Same clearing as the spin reset, leaving credit and preview counters alone. Runs on a
		// line change, a share, tutorial start, or once 15 tallies build up.
		for (int i=0; i<15; i++) 
		{
			storeobjects[i]=0;
			matchedObjectCount[i]=0;
			awardShowBool[i]=false;
			lineDisplayAfter[i]=0;
			BatAnim[i].SetActive(false);
			Coffin_anim[i].SetActive(false);
			Cross_anim[i].SetActive(false);
			GirlBite_anim[i].SetActive(false);
			Moon_anim[i].SetActive(false);
			Skull_candle_anim[i].SetActive(false);
			WoodenStake_Anim[i].SetActive(false);
			LightAnim[0].SetActive(false);
			LightAnim[1].SetActive(false);
			AfterAwardLineTextures[i].SetActive(false);
			LineIndicators[i].gameObject.SetActive(false);
			LineTextures[i].SetActive(false);
			Wolf_Anim[i].SetActive(false);
			HandHoldingHeart_Anim[i].SetActive(false);
		}
			LineIndicators[15].gameObject.SetActive(false);
			LineIndicators[16].gameObject.SetActive(false);
			LineIndicators[17].gameObject.SetActive(false);
	}
	
	//Buy COin Buttons Deactive
	private void DeactiveBuybuttonsColliders()
	{
		// Covers all five pack buttons and the back button, so the shop cannot be left or reused
		// while a purchase is pending.
		for (int i=0; i<6; i++) 
		{
			BuyButtons[i].gameObject.collider.enabled=false;
		}
	}
	
	//Buy COin Buttons Active
	private void ActiveBuybuttonsColliders()
	{
		// Called once a purchase has been answered, paid or not.
		for (int i=0; i<6; i++) 
		{
			BuyButtons[i].gameObject.collider.enabled=true;
		}
	}
	
	//SpinMaxButtons Deaactive
	private void DeactivebuttonsColliders()
	{
		// Update calls this every frame while spinning. It covers main buttons 0..5 but not the
		// pay-table back button at index 6, plus login, logout and like.
		for (int i=0; i<6; i++) 
		{
			nGUIButtons[i].gameObject.collider.enabled=false;
		}
		FBButtons[0].gameObject.collider.enabled=false;
		FBButtons[1].gameObject.collider.enabled=false;
		FBLikeButton.gameObject.collider.enabled=false;
	}
	//SpinMaxButtons Active
	public void ActivebuttonsColliders()
	{
		// Public; within this class it is called after a share, after closing the share panel, and
		// when the login notice ends.
		for (int i=0; i<6; i++) 
		{
			nGUIButtons[i].gameObject.collider.enabled=true;
		}
		FBButtons[0].gameObject.collider.enabled=true;
		FBButtons[1].gameObject.collider.enabled=true;
		FBLikeButton.gameObject.collider.enabled=true;
	}
	#endregion
	
	#region Fb
	//OnFbShare Click
	private void OnFbShareClick(GameObject GO)
	{
		// Clears the win display before posting; the caption and description were set by
		// AwardsPopupFun for the popup being shared.
		HideAwardLineSprite();
		Debug.Log("Pressed Share Button");
		Facebook.Post(shareCaption,shareDescription,wonAmount);
		ActivebuttonsColliders();
			FbShareParentGo.SetActive(false);
			// Destroys only the first popup slot that is not null; others stay until goToMiniGame
			// or MGTActiveFunction removes them.
			for (int i=0; i<5; i++) 
			{
				if (awardPreafb[i]!=null) {
					Destroy (awardPreafb[i]);
					break;
				}
			}
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	/// <summary>
	/// Same cleanup as sharing, without posting or hiding the win display.
	/// </summary>
	private void OnFbShareCloseClick(GameObject GO)
	{
		ActivebuttonsColliders();
			FbShareParentGo.SetActive(false);
			for (int i=0; i<5; i++) 
			{
				if (awardPreafb[i]!=null) {
					Destroy (awardPreafb[i]);
					break;
				}
			}
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	
	
	#endregion
	#region FB
	private void OnFbLoginClick(GameObject Go)
	{
		// Without the network nobody signs in: the notice shows with the buttons off until
		// waitfacebookPopupOver gives them back.
		if (Application.internetReachability == NetworkReachability.NotReachable) 
		{
			PopUpNoNetworkloginGo[0].SetActive(true);
			PopUpNoNetworklogin_label[0].gameObject.SetActive(true);
			PopUpNoNetworklogin_label[1].gameObject.SetActive(true);
			DeactivebuttonsColliders();
			StartCoroutine(waitfacebookPopupOver(2));
			audio.PlayOneShot(ButtonSound[1]);
			return;
		}
		// Both preferences are written before _RegisterNew runs, then the login button is swapped
		// for logout.
		PlayerPrefs.SetInt("guestreg",1);
		PlayerPrefs.SetInt("facebookLogedin",1);
		_RegisterNew();
		FBButtons[0].gameObject.SetActive(false);
		FBButtons[1].gameObject.SetActive(true);
		Debug.Log("OnFbLoginClick");
		audio.PlayOneShot(ButtonSound[1]);
	}
	/// <summary>
	/// Clears the stored Facebook id and the guest flag and shows the login button again.
	/// </summary>
	private void OnFbLogOutClick(GameObject Go)
	{
		PlayerPrefs.SetInt("facebookLogedin",0);
		isFBLoggedIn=false;
		FBButtons[0].gameObject.SetActive(true);
		FBButtons[1].gameObject.SetActive(false);
		PlayerPrefs.SetInt("useridRep",0);
		PlayerPrefs.SetInt("guestreg",0);
		PlayerPrefs.SetString("FBuserid",string.Empty);
		Debug.Log("OnFbLogOutClick");
		audio.PlayOneShot(ButtonSound[1]);
	}
	
	/// <summary>
	/// Opens the page in the system browser.
	/// </summary>
	private void OnFbLikeBtnClick(GameObject Go)
	{
		
		Application.OpenURL("https://www.facebook.com/pages/Example-Page/1000000000000000#");
		audio.PlayOneShot(ButtonSound[1]);
	}
	#endregion
	
	#region Sounds
	/// <summary>
	/// Pressing the "on" button turns sound off and shows the "off" button; Update applies isSound
	/// to MyAudioSource on the next frame.
	/// </summary>
	private void OnSoundOnClick(GameObject Go)
	{
		SoundButton[1].gameObject.SetActive(true);
		SoundButton[0].gameObject.SetActive(false);
		isSound=false;
		audio.PlayOneShot(ButtonSound[1]);
		
	}
/// <summary>
/// Pressing the "off" button turns sound back on.
/// </summary>
private void OnSoundOffClick(GameObject Go)
	{
		SoundButton[1].gameObject.SetActive(false);
		SoundButton[0].gameObject.SetActive(true);
		isSound=true;
		audio.PlayOneShot(ButtonSound[1]);
		
	}
	/// <summary>
	/// Same toggle for music; Update mutes BGMusicAudioSource from isMusic.
	/// </summary>
	private void OnMusicOnClick(GameObject Go)
	{
		MusicButton[1].gameObject.SetActive(true);
		MusicButton[0].gameObject.SetActive(false);
		isMusic=false;
		audio.PlayOneShot(ButtonSound[1]);
		
	}
	/// <summary>
	/// Turns music back on and shows the "on" button again.
	/// </summary>
	private void OnMusicOffClick(GameObject Go)
	{
		MusicButton[1].gameObject.SetActive(false);
		MusicButton[0].gameObject.SetActive(true);
		isMusic=true;
		audio.PlayOneShot(ButtonSound[1]);
		
	}
	
	#endregion
	
	#region  MiniGame Tutorial
	/// <summary>
	/// Runs once per second. It is the clock for the tutorial script, which counts only while
	/// isMGTRunning is set.
	/// </summary>
	private void MGTInvoke()
	{
		if (isMGTRunning) {
			MGT_Count++;	
		}
	}
	/// <summary>
	/// Resets the tutorial to its first step: removes a popup, hides share and all 18 indicators,
	/// and places the hand, dagger and vampire. MGT_Count is not reset here, only at step 35.
	/// </summary>
	private void MGTActiveFunction()
	{
		for (int i=0; i<5; i++) 
		{
			if (awardPreafb[i] !=null) {
				Destroy (awardPreafb[i]);
				break;
			}
		}
		FbShareParentGo.SetActive(false);		
		for (int i=0; i<18; i++) 
		{
			LineIndicators[i].gameObject.SetActive(false);
		}
		MgTutorialGo.SetActive(true);
		HandSpriteGo.SetActive(false);
		BloodSplit_tutGo.SetActive(false);
		if (!mglabelInstance[0]) {
			MGT_Label[0]=  Instantiate(MGT_storePreafb[0], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			MGT_Label[0].transform.parent=parentMGTutorials.transform;
			MGT_Label[0].transform.localPosition=new Vector3(2f,279f,0f);
			MGT_Label[0].transform.localScale=new Vector3(25f,25f,1f);
			mglabelInstance[0]=true;
		}
		// Counting starts from here; MGT_function runs each frame while MgTutorialGo is active.
		isMGTRunning=true;
		MGBubbleGo.SetActive(true);
		HandTutorialGo.transform.localPosition=new Vector3(14f,2f,32f);
		DaggerTutorialGo.transform.localPosition=new Vector3(0.27f,0.2f,-2.2f);
		isHandtapped=0;
		// Blood alpha back to 1, because step 4 fades it every frame.
		BloodSplit_tutGo.renderer.material.color=new Color(BloodSplit_tutGo.renderer.material.color.r, BloodSplit_tutGo.renderer.material.color.g, BloodSplit_tutGo.renderer.material.color.b,1f);
		VampireTutorialGo.renderer.material.mainTexture=VampireOpenTextures[0];
		DaggerTutorialGo.renderer.material.mainTexture=DaggerTexture[0];
		
		
	}
	//MiniGame Tutorial
	private void MGT_function()
	{
		// Timeline by second: 2 fade label 0, 4 label 1, 6 hand moves, 8 label 2, 10 hand down, 12
		// dagger, 22 label 3, 26 drag, 28 vampire, 29 label 4, 32 tap, 34 mini game, 35 end. Steps
		// re-run every frame while their second lasts.
		if (MGT_Count==2) 
		{
			TWA[0]=MGT_Label[0].GetComponent<TweenAlpha>();
			TWA[0].enabled=true;
		}
		// The label flag keeps the swap to one instance while the counter sits at 4.
		if (MGT_Count==4 && !mglabelInstance[1]) {
			Destroy (MGT_Label[0]);
			MGT_Label[1]=  Instantiate(MGT_storePreafb[1], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			MGT_Label[1].transform.parent=parentMGTutorials.transform;
			MGT_Label[1].transform.localPosition=new Vector3(-2f,279f,0f);
			MGT_Label[1].transform.localScale=new Vector3(25f,25f,1f);
			mglabelInstance[1]=true;
		}
		
		if (MGT_Count==6) 
		{
			TWA[1]=MGT_Label[1].GetComponent<TweenAlpha>();
			TWA[1].enabled=true;
			HandTutorialGo.animation.Play("HandMoveAnim");
			HandTutorialGo.animation["HandMoveAnim"].speed=1.5f;
			HandSpriteGo.transform.localPosition=new Vector3(0.3f,0.18f,-2.2f);
	}	
	
	// Waits for the hand movement to finish as well as the counter; the hand sprite is re-shown
	// every frame of second 8.
	if ((!HandTutorialGo.animation.IsPlaying("HandMoveAnim"))&& MGT_Count==8 ) 
	{
		if (!mglabelInstance[2]) {
			Destroy(MGT_Label[1]);
			MGT_Label[2]=  Instantiate(MGT_storePreafb[2], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			MGT_Label[2].transform.parent=parentMGTutorials.transform;
			MGT_Label[2].transform.localPosition=new Vector3(-2f,264f,0f);
			MGT_Label[2].transform.localScale=new Vector3(25f,25f,1f);
			MGBubbleGo.SetActive(true);
			mglabelInstance[2]=true;
		}
			HandSpriteGo.SetActive(true);
			//animation	
			HandTutorialGo.transform.localPosition=new Vector3(-7f,2f,20f);
			}
			
	// isHandtapped 0 to 1 makes this happen once, even though second 10 comes round twice.
	if (MGT_Count==10 & isHandtapped==0) 
	{
			HandTutorialGo.animation.Play("HandDownAnim");
			isHandtapped=1;
			HandSpriteGo.SetActive(false);
			TWA[2]=MGT_Label[2].GetComponent<TweenAlpha>();
			TWA[2].enabled=true;
		}
		
	// Winding the counter back to 10 makes seconds 10..12 repeat; stage 2 now blocks both earlier
	// steps, and label 3 arrives 12 s later at 22.
	if (!HandTutorialGo.animation.IsPlaying("HandDownAnim") & isHandtapped==1 &MGT_Count==12 ) 
	{
		HandSpriteGo.transform.localPosition=new Vector3(-0.38f,0.22f,-2.2f);
		DaggerTutorialGo.animation["DaggerMoveTest"].speed=0.2f;
		DaggerTutorialGo.animation.Play("DaggerMoveTest");
			
		isHandtapped=2;
		MGT_Count=10;
	}
		
	if (!DaggerTutorialGo.animation.IsPlaying("DaggerMoveTest") && MGT_Count==22 && !mglabelInstance[3]) 
	{
		Destroy(MGT_Label[2]);
		MGT_Label[3]=  Instantiate(MGT_storePreafb[3], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			MGT_Label[3].transform.parent=parentMGTutorials.transform;
			MGT_Label[3].transform.localPosition=new Vector3(-2f,279f,0f);
			MGT_Label[3].transform.localScale=new Vector3(25f,25f,1f);
		MGBubbleGo.SetActive(true);
		mglabelInstance[3]=true;
		}
		// Stage 2 to 3 means the drag plays once.
		if (MGT_Count==26 && isHandtapped==2) {
			DaggerTutorialGo.animation["DragToVampire"].speed=0.12f;
			DaggerTutorialGo.animation.Play("DragToVampire");
			isHandtapped=3;
			HandSpriteGo.SetActive(true);
			TWA[3]=MGT_Label[3].GetComponent<TweenAlpha>();
			TWA[3].enabled=true;
		}
		// At second 28, once the dagger is no longer playing the named clip, the vampire's texture
		// changes.
		if ((!DaggerTutorialGo.animation.IsPlaying("DaggerToVampire")) && isHandtapped==3 && MGT_Count==28 ) {
			VampireTutorialGo.renderer.material.mainTexture=VampireOpenTextures[1];
			HandSpriteGo.SetActive(false);
		}
		
		if (MGT_Count==29 && !mglabelInstance[4]) 
		{
			Destroy(MGT_Label[3]);
			MGT_Label[4]=  Instantiate(MGT_storePreafb[4], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
			MGT_Label[4].transform.parent=parentMGTutorials.transform;
			MGT_Label[4].transform.localPosition=new Vector3(-2f,279f,0f);
			MGT_Label[4].transform.localScale=new Vector3(25f,25f,1f);
			MGBubbleGo.SetActive(true);
			mglabelInstance[4]=true;
		}
		// Stage 3 to 4 fires the tap once, which also starts the blood fade below.
		if (MGT_Count==32 && isHandtapped==3) 
		{
			HandTutorialGo.transform.localPosition=new Vector3(-2f,2f,17f);
			HandTutorialGo.animation.Play("HandTappedAnim");
			isHandtapped=4;
			TWA[4]=MGT_Label[4].GetComponent<TweenAlpha>();
			TWA[4].enabled=true;
		}
		
		// Runs every frame after the tap: alpha drops 0.014 per frame, so from 1 it is gone in
		// about 72 frames.
		if (!(HandTutorialGo.animation.IsPlaying("HandTappedAnim")) && isHandtapped==4) {
			VampireTutorialGo.renderer.material.mainTexture=VampireOpenTextures[2];
			DaggerTutorialGo.renderer.material.mainTexture=DaggerTexture[1];
			BloodSplit_tutGo.SetActive(true);
			BloodSplit_tutGo.renderer.material.color=new Color(BloodSplit_tutGo.renderer.material.color.r, BloodSplit_tutGo.renderer.material.color.g, BloodSplit_tutGo.renderer.material.color.b,BloodSplit_tutGo.renderer.material.color.a-0.014f);
		}
		
		// Starts a goToMiniGame on each frame of second 34; the first to run clears
		// isReadyLabelinstance, so later ones skip the ready labels.
		if (MGT_Count==34 ) 
		{
			StartCoroutine(goToMiniGame(0));
		}
		
		// Ends the tutorial and restores textures, alpha and label flags so a later run starts
		// clean.
		if (MGT_Count==35 ) 
		{
			isMGTRunning=false;
			MGT_Count=0;
			MgTutorialGo.SetActive(false);
			Destroy(MGT_Label[4]);
			VampireTutorialGo.renderer.material.mainTexture=VampireOpenTextures[0];
			DaggerTutorialGo.renderer.material.mainTexture=DaggerTexture[0];
			BloodSplit_tutGo.SetActive(false);
			BloodSplit_tutGo.renderer.material.color=new Color(BloodSplit_tutGo.renderer.material.color.r, BloodSplit_tutGo.renderer.material.color.g, BloodSplit_tutGo.renderer.material.color.b,1f);
			for (int i=0; i<5; i++) 
			{
				mglabelInstance[i]=false;
			}
			// Normally already cleared by goToMiniGame at second 34; the labels are built here
			// only if it is still armed.
			if (isReadyLabelinstance) 
			{
				ReadyLabel[0]=  Instantiate(ReadyLabelPrefab[0], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
				ReadyLabel[0].transform.parent=MGReady_Parent_trans.transform;
				ReadyLabel[0].transform.localPosition=new Vector3(0.5f,80f,-20f);
				ReadyLabel[0].transform.localScale=new Vector3(31f,31f,1f);
				ReadyLabel[1]=  Instantiate(ReadyLabelPrefab[1], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
				ReadyLabel[1].transform.parent=MGReady_Parent_trans.transform;
				ReadyLabel[1].transform.localPosition=new Vector3(0.5f,-80f,-20f);
				ReadyLabel[1].transform.localScale=new Vector3(31f,31f,1f);
				MgReadyParent.SetActive(true);
				Debug.Log("HIIHHIHIHIHIIHHIHIHIIH");
				isReadyLabelinstance=false;
			}
		}
		
	}
	#endregion
	
	#region Start Awak And Update
	
	
	/// <summary>
	/// Finds and places scene objects by name. GameObject.Find skips inactive objects, so each is
	/// found before it is hidden, and Awake runs before any Start, which uses LightAnim,
	/// FbxParentGo and AwardSpriteParentGo.
	/// </summary>
	private void Awake()
	{
		FbxParentGo[0]=GameObject.Find("BR_Slots_iPhone5s");
		nGUIParentGo[0]=GameObject.Find("Panel_iPhone_5");
		Debug.Log("iPhone5 Enters");
		
		MessageDisplayGo=GameObject.Find("Message_Display");
		LightAnim[0]=GameObject.Find("LightAnim/LightAnim_Left");
		LightAnim[1]=GameObject.Find("LightAnim/LightAnim_Right");
		AwardSpriteParentGo=GameObject.Find("AwardSpiteAnim");
		ColliderParentGo=GameObject.Find("Colliders");
		// Expects "Lines/Line_0".."Line_14" and the same names under "LinesAfterAward".
		for (int i=0; i<15; i++) 
		{
			 
			LineTextures[i]=GameObject.Find("Lines/Line_"+i);
			AfterAwardLineTextures[i]=GameObject.Find("LinesAfterAward/Line_"+i);
		}
		//For TutorialPanel
		MgTutorialGo=GameObject.Find("MiniGameTutorial");
		DaggerTutorialGo=GameObject.Find("DaggerTutorial");
		HandTutorialGo=GameObject.Find("HandGo");
		HandSpriteGo=GameObject.Find("HandSprite");
		VampireTutorialGo=GameObject.Find("VampireTutorial");
		BloodSplit_tutGo=GameObject.Find("BloodSplit_tutorial");
		MGBubbleGo=GameObject.Find("MG_TextBubble");
		TutorialbasePlateGo=GameObject.Find("TutorialbasePlate");
		//Ready label
		MgReadyParent=GameObject.Find("MGReady_Parent");
		MgReadyCollide=GameObject.Find("MiniGameReady");
		// Hidden right after it is found; goToMiniGame and the tutorial's end show it.
		MgReadyParent.SetActive(false);
		//MGBaseParentTU
		MGBaseParent_tutGo[0]=GameObject.Find("BR_MG_GravesLayer03_tut");
		MGBaseParent_tutGo[1]=GameObject.Find("CloudLayer_01_tut");
		MGBaseParent_tutGo[2]=GameObject.Find("CloudLayer_02_tut");
		MGBaseParent_tutGo[3]=GameObject.Find("Foglayer01_tut");
		MGBaseParent_tutGo[4]=GameObject.Find("Foglayer02_tut");
		MGBaseParent_tutGo[5]=GameObject.Find("Moonlayer_05_tut");
		
		
		
		//MessageLabel
		MessageDisplayGo.transform.localPosition=new Vector3(0.005f,-0.308f,-0.2f);
		
		//collider
		ColliderParentGo.transform.localPosition=new Vector3(0f,-0.01f,0f);
		
		AwardSpriteParentGo.transform.localPosition=new Vector3(0f,-0.003f,0f);
		
		LightAnim[0].transform.localPosition=new Vector3(-0.74f,0.51f,-0.23f);
		LightAnim[1].transform.localPosition=new Vector3(0.72f,0.51f,-0.23f);
		
		payTableBG=GameObject.Find("Baseplate_Others_iPhone5");
		ButtonParent=GameObject.Find("Buttons");
		
		
		PayTableGo=GameObject.Find("PayTable");
		
		LabelParent=GameObject.Find("Labels");
		BuyCoinTableGo=GameObject.Find("BuyCoinTable");
		
		//Textures
		payBuy_baseplate[0]=Resources.Load("iPhone5/BR_Paytable_iPhone5") as Texture2D;
		payBuy_baseplate[1]=Resources.Load("iPhone5/BR_BuycoinBaseplate_iPhone5") as Texture2D;
		
		
		
		// Each preview line and its after-win copy share the same vertical offset.
		LineTextures[0].transform.localPosition=new Vector3(0f,0.01f,-0.2f);
		LineTextures[1].transform.localPosition=new Vector3(0f,0.235f,-0.2f);
		LineTextures[2].transform.localPosition=new Vector3(0f,-0.22f,-0.2f);
		LineTextures[3].transform.localPosition=new Vector3(0f,0.02f,-0.2f);
		LineTextures[4].transform.localPosition=new Vector3(0f,-0.01f,-0.2f);
		LineTextures[5].transform.localPosition=new Vector3(0f,-0.02f,-0.2f);
		LineTextures[6].transform.localPosition=new Vector3(0f,0.04f,-0.2f);
		LineTextures[7].transform.localPosition=new Vector3(0f,0.02f,-0.2f);
		LineTextures[8].transform.localPosition=new Vector3(0f,-0.02f,-0.2f);
		LineTextures[9].transform.localPosition=new Vector3(0f,0.06f,-0.2f);
		LineTextures[10].transform.localPosition=new Vector3(0f,-0.04f,-0.2f);
		LineTextures[11].transform.localPosition=new Vector3(0f,0.09f,-0.2f);
		LineTextures[12].transform.localPosition=new Vector3(0f,-0.08f,-0.2f);
		LineTextures[13].transform.localPosition=new Vector3(0f,0.17f,-0.2f);
		LineTextures[14].transform.localPosition=new Vector3(0f,-0.11f,-0.2f);
		
		
		AfterAwardLineTextures[0].transform.localPosition=new Vector3(0f,0.01f,-0.2f);
		AfterAwardLineTextures[1].transform.localPosition=new Vector3(0f,0.235f,-0.2f);
		AfterAwardLineTextures[2].transform.localPosition=new Vector3(0f,-0.22f,-0.2f);
		AfterAwardLineTextures[3].transform.localPosition=new Vector3(0f,0.02f,-0.2f);
		AfterAwardLineTextures[4].transform.localPosition=new Vector3(0f,-0.01f,-0.2f);
		AfterAwardLineTextures[5].transform.localPosition=new Vector3(0f,-0.02f,-0.2f);
		AfterAwardLineTextures[6].transform.localPosition=new Vector3(0f,0.04f,-0.2f);
		AfterAwardLineTextures[7].transform.localPosition=new Vector3(0f,0.02f,-0.2f);
		AfterAwardLineTextures[8].transform.localPosition=new Vector3(0f,-0.02f,-0.2f);
		AfterAwardLineTextures[9].transform.localPosition=new Vector3(0f,0.06f,-0.2f);
		AfterAwardLineTextures[10].transform.localPosition=new Vector3(0f,-0.04f,-0.2f);
		AfterAwardLineTextures[11].transform.localPosition=new Vector3(0f,0.09f,-0.2f);
		AfterAwardLineTextures[12].transform.localPosition=new Vector3(0f,-0.08f,-0.2f);
		AfterAwardLineTextures[13].transform.localPosition=new Vector3(0f,0.17f,-0.2f);
		AfterAwardLineTextures[14].transform.localPosition=new Vector3(0f,-0.11f,-0.2f);
		//For TutorialMining game
		TutorialbasePlateGo.transform.localPosition=new Vector3(0f,-0.055f,-2.1f);
		TutorialbasePlateGo.transform.localScale=new Vector3(0.176f,1f,0.1295f);
		MGBaseParent_tutGo[0].transform.localPosition=new Vector3(0f,0.002f,-2.11f);
		MGBaseParent_tutGo[1].transform.localPosition=new Vector3(0f,0.2f,-2.12f);
		MGBaseParent_tutGo[2].transform.localPosition=new Vector3(-1.38f,0.2f,-2.12f);
		MGBaseParent_tutGo[0].transform.localScale=new Vector3(0.176f,1f,0.1295f);
		MGBaseParent_tutGo[1].transform.localScale=new Vector3(0.176f,1f,0.08f);
		MGBaseParent_tutGo[2].transform.localScale=new Vector3(0.176f,1f,0.08f);
		MGBaseParent_tutGo[3].transform.localScale=new Vector3(0.176f,1f,0.11f);
		MGBaseParent_tutGo[4].transform.localScale=new Vector3(0.176f,1f,0.11f);
		MGBaseParent_tutGo[5].transform.localScale=new Vector3(0.176f,1f,0.11f);
		MGBaseParent_tutGo[5].transform.localPosition=new Vector3(0f,0.08f,-2.14f);
		MGBaseParent_tutGo[0].transform.localPosition=new Vector3(0f,0.002f,-2.11f);
		
		// payTableBG stays hidden until a table opens.
		payTableBG.SetActive(false);
		CandleParentGo=GameObject.Find("CandleParentGo");
		
		
		MgTutorialGo.SetActive(false);
		
		//No Network Panel
		PopUpNoNetworkloginGo[0]=GameObject.Find("PopUpNonetworkLogin");
		PopUpNoNetworkloginGo[1]=GameObject.Find("PopUpNonetworkLogin_Baseplate");
		// Label objects are named "_01".."_04"; all start hidden, as does the popup after them.
		for (int i=0; i<4; i++) 
		{
			PopUpNoNetworklogin_label[i]=GameObject.Find("PopUpNonetworkLogin_Lable_0"+(i+1)).GetComponent<UILabel>();
			PopUpNoNetworklogin_label[i].gameObject.SetActive(false);
		}
		PopUpNoNetworkloginGo[0].SetActive(false);
		
	}
	
	// Use this for initialization
	void Start () 
	{
		//Crucial parents
		MiniGameParentGo=GameObject.Find("MiniGame");
		// Wires buttons, caches UI and animation objects, starts the repeating timers and sets the
		// opening state. The scale tweaks below run only on a 1024×552 screen.
		MGBaseParentGo=GameObject.Find("MiniGamebase_parent");
		// LineIndicatorsParentGo is found only in this branch.
		if (Screen.width==1024 & Screen.height==552) {
			LinesLeftRightpanel[0]=GameObject.Find("Lines_NoLeft_iphone4s");
			LinesLeftRightpanel[1]=GameObject.Find("Lines_NoRight_iphone4s");
			LinesLeftRightpanel[0].transform.localScale=new Vector3(0.08f,0.128f,1);
			LinesLeftRightpanel[1].transform.localScale=new Vector3(-0.08f,-0.128f,-0.1526417f);
			FbxParentGo[0].transform.localScale=new Vector3(1.05f,1f,1f);
			LineIndicatorsParentGo=GameObject.Find("LineIndicators");
			AwardSpriteParentGo.transform.localScale=new Vector3(1.05f,1f,1f);
			LineIndicatorsParentGo.transform.localScale=new Vector3(1.05f,1f,1f);
			MGBaseParentGo.transform.localScale=new Vector3(1.05f,1f,1f);
		}
		//nGUI In To Script
		nGUIButtons[0]=GameObject.Find("SpinButton").GetComponent<UIImageButton>();
		// nGUIButtons order: spin, max, line, bet, pay table, buy coin, pay-table back.
		nGUIButtons[1]=GameObject.Find("MaxButton").GetComponent<UIImageButton>();
		nGUIButtons[2]=GameObject.Find("LineButton").GetComponent<UIImageButton>();
		nGUIButtons[3]=GameObject.Find("BetButton").GetComponent<UIImageButton>();
		nGUIButtons[4]=GameObject.Find("PlayOutButton").GetComponent<UIImageButton>();
		nGUIButtons[5]=GameObject.Find("BuyCoinButton").GetComponent<UIImageButton>();
		nGUIButtons[6]=GameObject.Find("paytable_BackButton").GetComponent<UIImageButton>();
		
		nGUILabel[0]=GameObject.Find("LinePanal_Number").GetComponent<UILabel>();
		nGUILabel[1]=GameObject.Find("BetPanal_Number").GetComponent<UILabel>();
		nGUILabel[2]=GameObject.Find("CreditNumber").GetComponent<UILabel>();
		nGUILabel[3]=GameObject.Find("BetNumber").GetComponent<UILabel>();
		nGUILabel[4]=GameObject.Find("WonNumber").GetComponent<UILabel>();
		nGUILabel[5]=GameObject.Find("MessageLabel").GetComponent<UILabel>();
		
		
		// Setting onClick replaces any handler already on that button.
		UIEventListener.Get(nGUIButtons[0].gameObject).onClick=OnSpinClick;
		UIEventListener.Get(nGUIButtons[1].gameObject).onClick=OnMaxClick;
		UIEventListener.Get(nGUIButtons[2].gameObject).onClick=OnLineClick;
		UIEventListener.Get(nGUIButtons[3].gameObject).onClick=OnBetClick;
		UIEventListener.Get(nGUIButtons[4].gameObject).onClick=OnPayOutClick;
		UIEventListener.Get(nGUIButtons[5].gameObject).onClick=OnBuyCoinClick;
		UIEventListener.Get(nGUIButtons[6].gameObject).onClick=OnPayoutBackClick;
		//Fb
		FbButtons[0]=GameObject.Find("FbShareBtn").GetComponent<UIImageButton>();
		FbButtons[1]=GameObject.Find("FbShareCloseBtn").GetComponent<UIImageButton>();
		UIEventListener.Get(FbButtons[0].gameObject).onClick=OnFbShareClick;
		UIEventListener.Get(FbButtons[1].gameObject).onClick=OnFbShareCloseClick;
		FbShareScoreLabel=GameObject.Find("FbShareScore").GetComponent<UILabel>();
		
		// The same loop finds BuyCoinButton_1..5 and ReelStopSound_0..4.
		for (int i=0; i<5; i++) 
		{
			BuyButtons[i]=GameObject.Find("BuyCoinButton_"+(i+1)).GetComponent<UIImageButton>();
			ReelStopGo[i]=GameObject.Find("ReelStopSound_"+i);
			ReelStopGo[i].SetActive(false);
		}
		
		BuyButtons[5]=GameObject.Find("BuyCoinTable_BackButton").GetComponent<UIImageButton>();
		UIEventListener.Get(BuyButtons[0].gameObject).onClick=OnBuyCoin_OneClick;
		UIEventListener.Get(BuyButtons[1].gameObject).onClick=OnBuyCoin_TwoClick;
		UIEventListener.Get(BuyButtons[2].gameObject).onClick=OnBuyCoin_ThreeClick;
		UIEventListener.Get(BuyButtons[3].gameObject).onClick=OnBuyCoin_FourClick;
		UIEventListener.Get(BuyButtons[4].gameObject).onClick=OnBuyCoin_FiveClick;
		UIEventListener.Get(BuyButtons[5].gameObject).onClick=OnBuyCoinBackClick;
		
		//FB Login
		FBButtons[0]=GameObject.Find("FacebookLogin").GetComponent<UIImageButton>();
		FBButtons[1]=GameObject.Find("FacebookLogOut").GetComponent<UIImageButton>();
		UIEventListener.Get(FBButtons[0].gameObject).onClick=OnFbLoginClick;
		UIEventListener.Get(FBButtons[1].gameObject).onClick=OnFbLogOutClick;
		FBButtons[1].gameObject.SetActive(false);
		//Fb Like Button
		FBLikeButton=GameObject.Find("FbLikeButton").GetComponent<UIImageButton>();
		UIEventListener.Get(FBLikeButton.gameObject).onClick=OnFbLikeBtnClick;
		//SoundOnOFf Buttons
		SoundButton[0]=GameObject.Find("IG_SoundButOn").GetComponent<UIImageButton>();
		SoundButton[1]=GameObject.Find("IG_SoundButOff").GetComponent<UIImageButton>();
		MusicButton[0]=GameObject.Find("BG_MusicButOn").GetComponent<UIImageButton>();
		MusicButton[1]=GameObject.Find("BG_MusicButOff").GetComponent<UIImageButton>();
		UIEventListener.Get(SoundButton[0].gameObject).onClick=OnSoundOnClick;
		UIEventListener.Get(SoundButton[1].gameObject).onClick=OnSoundOffClick;
		UIEventListener.Get(MusicButton[0].gameObject).onClick=OnMusicOnClick;
		UIEventListener.Get(MusicButton[1].gameObject).onClick=OnMusicOffClick;
		SoundButton[1].gameObject.SetActive(false);
		MusicButton[1].gameObject.SetActive(false);
		isMusic=true;
		isSound=true;
		
		//for local
		nGUILabel[5].gameObject.transform.localPosition=new Vector3(6f,-236f,0f);
		// Animation objects are found before being hidden, as GameObject.Find cannot reach
		// inactive ones.
		for (int i=0; i<15; i++) 
		{
			LineTextures[i].SetActive(false);
			AfterAwardLineTextures[i].SetActive(false);
			
			BatAnim[i]=GameObject.Find("AwardSpiteAnim/BatAnim/BatAnim_"+i);
			Coffin_anim[i]=GameObject.Find("AwardSpiteAnim/Coffin_anim/Coffin_anim_"+i);
			Cross_anim[i]=GameObject.Find("AwardSpiteAnim/Cross_anim/Cross_anim_"+i);
			GirlBite_anim[i]=GameObject.Find("AwardSpiteAnim/GirlBite_anim/GirlBite_anim_"+i);
			Moon_anim[i]=GameObject.Find("AwardSpiteAnim/Moon_anim/Moon_anim_"+i);
			Skull_candle_anim[i]=GameObject.Find("AwardSpiteAnim/Skull&candle_anim/Skull&candle_anim_"+i);
			WoodenStake_Anim[i]=GameObject.Find("AwardSpiteAnim/WoodenStake_Anim/WoodenStake_Anim_"+i);
			Wolf_Anim[i]=GameObject.Find("AwardSpiteAnim/Wolf_Anim/Wolf_Anim_"+i);
			HandHoldingHeart_Anim[i]=GameObject.Find("AwardSpiteAnim/HandHoldingHeart_Anim/Heart_Anim_"+i);
			
			BatAnim[i].SetActive(false);
			Coffin_anim[i].SetActive(false);
			Cross_anim[i].SetActive(false);
			GirlBite_anim[i].SetActive(false);
			Moon_anim[i].SetActive(false);
			Skull_candle_anim[i].SetActive(false);
			WoodenStake_Anim[i].SetActive(false);
			Wolf_Anim[i].SetActive(false);
			HandHoldingHeart_Anim[i].SetActive(false);
		}
		
		// Indicators 0..14 follow lines; 15..17 mirror 0..2.
		for (int i=0; i<18; i++) 
		{
			LineIndicators[i]=GameObject.Find("LineIndicators_"+i).GetComponent<UISprite>();
			LineIndicators[i].gameObject.SetActive(false); 
		}
		LightAnim[0].SetActive(false);
		LightAnim[1].SetActive(false);
		
		// Timers: spin ticks every 0.5 s, win blink 0.6 s, preview blink 0.4 s, tutorial clock 1
		// s; float.Epsilon makes the first call almost immediate.
		InvokeRepeating("forSpin",float.Epsilon,0.5f);
		InvokeRepeating("LineAfterWin_Fun",float.Epsilon,0.6f);
		InvokeRepeating("LineBeforeWin_Fun",float.Epsilon,0.4f);
		InvokeRepeating("MGTInvoke",float.Epsilon,1f);
		
		// Opening state: 15 lines × bet 5 = 75 stake, per-line multiplier 5, balance 1000.
		LineValueNumber=15;
		BetValueNumber=5;
		LineBetValue=(LineValueNumber*BetValueNumber);
		TotalCredit=1000;
		forCalculateTotalcredit=TotalCredit;
		nGUILabel[3].text=LineBetValue.ToString();
		CalculatePerlineScore=LineBetValue/LineValueNumber;
		nGUILabel[0].text=LineValueNumber.ToString();
		nGUILabel[1].text=BetValueNumber.ToString();
		nGUILabel[2].text=TotalCredit.ToString();
		nGUILabel[5].gameObject.SetActive(false);
		ObjectValFunction();
		// Found here rather than in Awake; goToMiniGame is its first user.
		FogParentGo=GameObject.Find("FogGameObject");
		MiniGameParentGo.SetActive(false);
		PayTableGo.SetActive(false);
		BuyCoinTableGo.SetActive(false);
		isFirstpopupDisplay=false;
		isJockpotpopupDisplay=false;
		isMinigamepopupDisplay=false;
		FbShareParentGo=GameObject.Find("FbShareParent");
		FbShareParentGo.SetActive(false);
		CoinsDropSoundGO=GameObject.Find("CoinDropSound_go");
		CoinsDropSoundGO.SetActive(false);
	}
	
	//Local for Continuos Spin
	private void forSpin()
	{
		// Stops at 0, which Update reads as idle.
		if (ObjectSpin>0) 
		{
			ObjectSpin--;
		}
	}
	
	
	/// <summary>
	/// Escape, which is also the Android back key, quits.
	/// </summary>
	private void AppKill()
	{
		if (Input.GetKey("escape"))
		{
			Application.Quit();
			Debug.Log("HIHIHIHII");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each frame: preview lines or button lock, win blink and animation cleanup, tutorial
		// step, purchase polling, sound mutes and the out-of-credit notice, in that order.
		AppKill();
		//local
		if (ObjectSpin==0) 
		{
			// Idle: draws preview blinks and stops the spin sound that CommonSpinMax started.
			BeforeLinesDisplay();
			MyAudioSource.Stop();
		}
		else if(ObjectSpin>0)
		{
			// While spinning, buttons are disabled every frame.
			DeactivebuttonsColliders();
		}
		// Win blinks and cleanup run only while idle and with no table open.
		if (!PayTableGo.activeSelf && !BuyCoinTableGo.activeSelf && ObjectSpin==0) {
			AfterLinesDisplay();
			AfterLinesSpriteAnimDisplayOff();
			// Turns off the animation objects at the same index as each awarded line whose blink
			// has ended.
			for (int i=0; i<15; i++)
			{
				if (lineDisplayAfter[i]<1 && awardShowBool[i]) 
				{
					BatAnim[i].SetActive(false);
					Coffin_anim[i].SetActive(false);
					Cross_anim[i].SetActive(false);
					GirlBite_anim[i].SetActive(false);
					Moon_anim[i].SetActive(false); 
					Skull_candle_anim[i].SetActive(false);
					WoodenStake_Anim[i].SetActive(false);
					Wolf_Anim[i].SetActive(false);
					HandHoldingHeart_Anim[i].SetActive(false);
				}
			}
		}
		
		// The tutorial hides the main UI every frame and advances its own steps.
		if (MgTutorialGo.activeSelf) {
			ButtonParent.SetActive(false);
			LabelParent.SetActive(false);
			CandleParentGo.SetActive(false);
			MGT_function();
		}
		// With no tutorial or table open, the UI is shown every frame.
		if (!MgTutorialGo.activeSelf & (!PayTableGo.activeSelf & !BuyCoinTableGo.activeSelf)) {
			ButtonParent.SetActive(true);
			LabelParent.SetActive(true);
			CandleParentGo.SetActive(true);	
		}
		
		
		// While online, polls AppStore every frame for a purchase answer and clears the purchase
		// notice.
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			Purchasedcoins();
			PopUpNoNetworklogin_label[2].gameObject.SetActive(false);
			// The out-of-credit notice shares this popup, so it is left up while isnocredits is
			// set.
			if (!isnocredits) {
				PopUpNoNetworkloginGo[0].SetActive(false);
			}
		}
		
		// Set by Purchasedcoins on an unpaid answer earlier in this same frame, which gives the
		// buy buttons back.
		if (isnonetwork) 
		{
			ActiveBuybuttonsColliders();
			isnonetwork=false;
		}
		// Refreshes the credit label when the flag is set; clearing it keeps the refresh to once
		// per set.
		if (isResponceServer) 
		{
			nGUILabel[2].text=TotalCredit.ToString();
			isResponceServer=false;
		}
		
		//For Sounds
		if (isSound) {
			MyAudioSource.mute=false;
		}
		else
		{
			MyAudioSource.mute=true;
		}
		// Music mute follows isMusic every frame.
		BGMusicAudioSource.mute=!isMusic;
		// Shows the notice once; isnocredits stays set until CommonSpinMax clears it, and the
		// popup closes after 2 s.
		if (TotalCredit==0 & ObjectSpin==0 & !isnocredits) 
		{
			PopUpNoNetworkloginGo[0].SetActive(true);
			PopUpNoNetworklogin_label[3].gameObject.SetActive(true);
			isnocredits=true;
			StartCoroutine(waitnoCreditPopupOver(2));
			
		}
	}
	#endregion
	#region Won Amount
	//Display Won Amount
	public void DisplayWonamountFun()
	{
		// Public; the difference from the spin baseline is the win, e.g. baseline 925 and balance
		// 985 report 60 coins.
		if (TotalCredit>forCalculateTotalcredit) 
		{
			wonAmount=TotalCredit-forCalculateTotalcredit;
			nGUILabel[4].text=wonAmount.ToString();
			nGUILabel[2].text=TotalCredit.ToString();
			nGUILabel[5].text="Congrats! You Won "+wonAmount+" Coins ";
			
			// Counts consecutive wins for the popup choice in AwardsPopupFun.
			countofAward++;
			CommonPhp();
			if (isSound) {
				CoinsDropSoundGO.SetActive(true);
			}	
		}
		else if (TotalCredit==forCalculateTotalcredit & !isMinigame )
		{
			// A spin with no coins and no mini game breaks the run.
			nGUILabel[5].text="Oops No Rewards!";
			countofAward=0;
		}
		else  if (TotalCredit==forCalculateTotalcredit & isMinigame)
		{
			// A bonus-only spin keeps the run count unchanged.
			nGUILabel[5].text="Congrats you got MiniGame";
			if (isSound) {
				CoinsDropSoundGO.SetActive(true);
			}
		}
		
		// Runs after every result, including a loss, so pending jackpot or mini-game flags still
		// get their popup.
		AwardsPopupFun();
	}
	
	/// <summary>
	/// Picks at most one popup in priority order: mini game, jackpot, first reward, two in a row,
	/// three in a row. Each sets the share caption and description; the mini-game popup leaves the
	/// share panel closed.
	/// </summary>
	private void AwardsPopupFun()
	{		
		// Consumed here, so the popup appears once per bonus.
		if (isMinigamepopupDisplay) 
		{
			awardPreafb[4]=  Instantiate(storePreafb[4], new Vector3(0f, 0.1f, -3f), Quaternion.identity) as GameObject;
			awardPreafb[4].transform.parent=parentAwardPopup.transform;
			shareCaption="Minigame";
			shareDescription="Congratulations,You Have Played The Minigame";
			isMinigamepopupDisplay=false;
		}
		else if (!isMinigamepopupDisplay & isJockpotpopupDisplay) 
		{
			// Jackpot flag comes from CommonLineConditionsTest on five of symbol 1.
			awardPreafb[3]=  Instantiate(storePreafb[3], new Vector3(0f, 0.1f, -3f), Quaternion.identity) as GameObject;
			awardPreafb[3].transform.parent=parentAwardPopup.transform;
			FbShareParentGo.SetActive(true);
			FbShareScoreLabel.text=wonAmount.ToString();
			shareCaption="Jackpot";
			shareDescription="Congratulations,You Have Won The Jackpot";
			isJockpotpopupDisplay=false;
		}
		else if (!isFirstpopupDisplay & countofAward==1 &!isMinigamepopupDisplay & !isJockpotpopupDisplay)
		{
			// Shown only for the first win of the run; afterwards a count of 1 shows nothing.
			awardPreafb[0]=  Instantiate(storePreafb[0], new Vector3(0f, 0.1f, -3f), Quaternion.identity) as GameObject;
			awardPreafb[0].transform.parent=parentAwardPopup.transform;
			FbShareParentGo.SetActive(true);
			FbShareScoreLabel.text=wonAmount.ToString();
			shareCaption="First Reward";
			shareDescription="Congratulations,You Won Your First Reward";
			isFirstpopupDisplay=true;
		}
		else if (countofAward==2 &!isMinigamepopupDisplay & !isJockpotpopupDisplay)
		{
			// Count 2 is not reset here; the next win raises it to 3.
			awardPreafb[1]=  Instantiate(storePreafb[1], new Vector3(0f, 0.1f, -3f), Quaternion.identity) as GameObject;
			awardPreafb[1].transform.parent=parentAwardPopup.transform;
			FbShareParentGo.SetActive(true);
			FbShareScoreLabel.text=wonAmount.ToString();
			shareCaption="Two Consecutive Wins";
			shareDescription="Congratulations,You Have Won Continously Two Wins In A Row";
		}
		else if (countofAward==3 &!isMinigamepopupDisplay & !isJockpotpopupDisplay)
		{
			awardPreafb[2]=  Instantiate(storePreafb[2], new Vector3(0f, 0.1f, -3f), Quaternion.identity) as GameObject;
			awardPreafb[2].transform.parent=parentAwardPopup.transform;
			FbShareParentGo.SetActive(true);
			FbShareScoreLabel.text=wonAmount.ToString();
			// Reset after three wins, so the next win is count 1 and shows nothing once the
			// first-reward popup has been seen.
			countofAward=0;
			
			shareCaption="Three Consecutive Wins";
			shareDescription="Congratulations,You Have Won Continously Three Wins In A Row";
		}
	}
	//Common function for server
	#endregion
	
	#region Common functions for Withserver
	
	/// <summary>
	/// Signs in with Facebook and stores the user's id and name, which PhpCallingScript reads to
	/// check, register or load the player on the score server.
	/// </summary>
	public void _RegisterNew() 
	{
		string fbUserId,fbUserName;
		// Id and name are stored only when Facebook.Login returns true.
		if (Facebook.Login(out fbUserId,out fbUserName)) 
		{
			PlayerPrefs.SetString("FBuserid",fbUserId);
			PlayerPrefs.SetString("FBusername",fbUserName);
		}
	}
	
	/// <summary>
	/// Clears the out-of-credit notice after the wait; isnocredits stays set until the next spin.
	/// </summary>
	private IEnumerator waitnoCreditPopupOver(int wait)
	{
		yield return new WaitForSeconds(wait);
		PopUpNoNetworkloginGo[0].SetActive(false);
		PopUpNoNetworklogin_label[3].gameObject.SetActive(false);
	}	
	
	//waitfacebookPopupOver
	private IEnumerator waitfacebookPopupOver(int wait)
	{
		// Hides the login notice and gives the buttons back, ending what OnFbLoginClick began.
		yield return new WaitForSeconds(wait);
		PopUpNoNetworkloginGo[0].SetActive(false);
		PopUpNoNetworklogin_label[0].gameObject.SetActive(false);
		PopUpNoNetworklogin_label[1].gameObject.SetActive(false);
		ActivebuttonsColliders();
	}
	/// <summary>
	/// Guest when PhpCallingScript has no Facebook id and the guest preference is 0; otherwise the
	/// Facebook flag is set. &amp; evaluates both sides.
	/// </summary>
	public void CommonPhp()
	{
		if (PhpCallingScript.facebookUserid==string.Empty & PlayerPrefs.GetInt("guestreg")==0) 
		{
			PhpCallingScript.isGuestalreadyRegistered=true;
		}
		else
		{
			PhpCallingScript.isFBUseralreadyRegistered=true;
		}
	}
	private void Purchasedcoins()
	{
		bool paid;
		// TakeAnswer returns true only when an answer is ready; otherwise nothing changes this
		// frame.
		if (AppStore.TakeAnswer(out paid)) 
		{
			if (paid) 
			{
				// buyingPack was saved in BuyCoinPack, e.g. pack 4 adds 40000.
				TotalCredit=TotalCredit+BuyCoinPackCoins[buyingPack];
				CommonStoreKit();
			}
			else
			{
				// An unpaid answer re-enables the buy buttons later in the same Update.
				isnonetwork=true;
			}
		}
	}
	private void CommonStoreKit()
	{nGUILabel[2].text=TotalCredit.ToString();
		
		
		// Moving the baseline means the bought coins are not reported as a spin win by
		// DisplayWonamountFun.
		forCalculateTotalcredit=TotalCredit;
		
		BuyCoinTableGo.SetActive(false);
		ButtonParent.SetActive(true);
		LabelParent.SetActive(true);
		payTableBG.SetActive(false);
		CommonPhp();
		ActiveBuybuttonsColliders();
	}
	
	//Objects Values
	private void ObjectValFunction()
	{
		// Values per entry scale with count: E pays 6, 12, 18, 24 for two to five in a row, so
		// five E at bet 5 pays 24 × 5 = 120.
		BsValue[0]=1;
		BsValue[1]=2;
		BsValue[2]=3;
		BsValue[3]=4;
		DsValue[0]=4;
		DsValue[1]=8;
		DsValue[2]=12;
		DsValue[3]=16;
		EsValue[0]=6;
		EsValue[1]=12;
		EsValue[2]=18;
		EsValue[3]=24;
		FsValue[0]=2;
		FsValue[1]=4;
		FsValue[2]=6;
		FsValue[3]=8;
		HsValue[0]=5;
		HsValue[1]=10;
		HsValue[2]=15;
		HsValue[3]=20;
		IsValue[0]=3;
		IsValue[1]=6;
		IsValue[2]=9;
		IsValue[3]=12;
		// Symbol 1 pays 20, 50, 150 for three, four, five; the 150 entry marks the jackpot, 750
		// credits at bet 5.
		AsValue[0]=20;
		AsValue[1]=50;
		AsValue[2]=150;
		M10sValue[0]=2;
		M10sValue[1]=3;
		M10sValue[2]=4;
		M10sValue[3]=5;
		
	}
	/// <summary>
	/// Turns off the same cells SetAwardGlowing lit; symbol 1 is cleared whatever the count, which
	/// is harmless for a run that was never lit.
	/// </summary>
	public void SetAwardGlowing_Off(int val,int StoreObject)
	{
		linearray=LinesArray.GetLineNoFunction(val);
		for (int i=0; i<(matchedObjectCount[val]+1); i++) 
		{
			if (StoreObject==2) 
			{
				WoodenStake_Anim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==3) 
			{
				Moon_anim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==4) 
			{
				GirlBite_anim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==5) 
			{
				Skull_candle_anim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==6) 
			{
				Coffin_anim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==7) 
			{
				BatAnim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==1) 
			{
				Cross_anim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==8) 
			{
				Wolf_Anim[linearray[i]].SetActive(false);
			}
			else if (StoreObject==9) 
			{
				HandHoldingHeart_Anim[linearray[i]].SetActive(false);
			}
			
			
		}
	}
	
	
	
	private void AfterLinesSpriteAnimDisplayOff()
	{
		
		
		if (lineDisplayAfter[0]<1 && awardShowBool[0]) 
		{
			SetAwardGlowing_Off(0,storeobjects[1]);
		}
		if (lineDisplayAfter[1]<1 && awardShowBool[1]) 
		{
			SetAwardGlowing_Off(1,storeobjects[0]);
		}
		if (lineDisplayAfter[2]<1 && awardShowBool[2]) 
		{
			SetAwardGlowing_Off(2,storeobjects[2]);
		}
		if (lineDisplayAfter[3]<1 && awardShowBool[3]) 
		{
			SetAwardGlowing_Off(3,storeobjects[0]);
		}
		if (lineDisplayAfter[4]<1 && awardShowBool[4]) 
		{
			SetAwardGlowing_Off(4,storeobjects[2]);
		}
		if (lineDisplayAfter[5]<1 && awardShowBool[5]) 
		{
			SetAwardGlowing_Off(5,storeobjects[1]);
		}
		if (lineDisplayAfter[6]<1 && awardShowBool[6]) 
		{
			SetAwardGlowing_Off(6,storeobjects[1]);
		}
		if (lineDisplayAfter[7]<1 && awardShowBool[7])
		{
			SetAwardGlowing_Off(7,storeobjects[0]);
		}
		if (lineDisplayAfter[8]<1 && awardShowBool[8]) 
		{
			SetAwardGlowing_Off(8,storeobjects[2]);
		}
		if (lineDisplayAfter[9]<1 && awardShowBool[9]) 
		{
			SetAwardGlowing_Off(9,storeobjects[1]);
		}
		if (lineDisplayAfter[10]<1 && awardShowBool[10]) 
		{
			SetAwardGlowing_Off(10,storeobjects[1]);
		}
		if (lineDisplayAfter[11]<1 && awardShowBool[11]) 
		{
			SetAwardGlowing_Off(11,storeobjects[0]);
		}
		if (lineDisplayAfter[12]<1 && awardShowBool[12])
		{
			SetAwardGlowing_Off(12,storeobjects[2]);
		}
		if (lineDisplayAfter[13]<1 && awardShowBool[13]) 
		{
			SetAwardGlowing_Off(13,storeobjects[0]);
		}
		if (lineDisplayAfter[14]<1 && awardShowBool[14]) 
		{
			SetAwardGlowing_Off(14,storeobjects[2]);
		}
	}
	#endregion
}
