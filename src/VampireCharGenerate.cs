/*
 * Runs the vampire-stabbing minigame: a click on MiniGameReady starts a 120-second countdown,
 * Update spawns one of six vampires at a time through WaitforGenerate, and at zero the result
 * labels fill and BackToSlotGame restores the slot scene and credits the winnings. Each
 * VampireCharMove_1 reads isHidevampire, isTextureChanged and isGenerate and clears
 * isVamppirethere to request the next spawn.
 */
using UnityEngine;
using System.Collections;

public class VampireCharGenerate : MonoBehaviour 
{
	public Camera myGUICamera;
	public GameObject BloodSplitGO;

	/// <summary>
	/// Filled in Start by name, VampireChar_0N and VChar_0N with N = i+1; index i in both arrays is
	/// one slot, the first toggled active, the second holding the texture, collider and
	/// VampireCharMove_1.
	/// </summary>
	public GameObject[] VampireCharGO=new GameObject[6];
	public GameObject[] VCharGO=new GameObject[6];
	 Vector3[] VampireCharRect=new Vector3[6];
	public GameObject[] FbxParentGo=new GameObject[1];

	UILabel[] MG_label=new UILabel[6];
	GameObject MG_GameOverGo;

	int RandomVal;
	public bool isVamppirethere,istriggedDagger,isGenerate,istriggedDaggerOnce,isTextureChanged,isBloodSplit;
	public int stabsCount=0;
	public int CalculateWonCoinCount;
	/// <summary>
	/// Rolled 0..7 per spawn; the values 2, 4 and 6, three chances in eight, make VampireCharMove_1
	/// skip opening and end that appearance early.
	/// </summary>
	public int isHidevampire=0;
	public int CalculateTotal;


	/// <summary>
	/// Sound objects, played by activating them: 0 on spawn, 1 when the vampire opens, 2 and 3 on a
	/// stab; Awake switches all four off.
	/// </summary>
	public GameObject[] MG_inAudio=new GameObject[4];


	VampireCharMove_1 VCM_1,VCM_2,VCM_3,VCM_4,VCM_5,VCM_6;

	public GameObject DaggerGo;

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;

	GameObject Mg_parentGo,FogParentGo,ColliderParentGo;
	public Material bloodMat;

	void Awake()
	{

		FbxParentGo[0]=GameObject.Find("BR_Slots_iPhone5s");

		FogParentGo=GameObject.Find("FogGameObject");
		ColliderParentGo=GameObject.Find("Colliders");
		MG_label[2]=GameObject.Find("MessageLabel").GetComponent<UILabel>();
		MG_label[3]=GameObject.Find("CreditNumber").GetComponent<UILabel>();

		for(int i=0;i<4;i++)
		{
			MG_inAudio[i].SetActive(false);
		}

	}


	// Use this for initialization
	void Start ()
	{

		VampireCharRect[0]=new Vector3(30,35,0);
		VampireCharRect[1]=new Vector3(-464,52,0);
		VampireCharRect[2]=new Vector3(287,76.3f,0);
		VampireCharRect[3]=new Vector3(-155,58.7f,0f);
		VampireCharRect[4]=new Vector3(500,-34,0f);
		VampireCharRect[5]=new Vector3(-200.1f,125,0f);



		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();

		MG_GameOverGo=GameObject.Find("MG_GameOver");

		MG_label[0]=GameObject.Find("Stabs_label").GetComponent<UILabel>();
		MG_label[1]=GameObject.Find("WonCoin_label").GetComponent<UILabel>();
		MG_label[4]=GameObject.Find("Bonus_label").GetComponent<UILabel>();
		MG_label[5]=GameObject.Find("Total_label").GetComponent<UILabel>();

		Mg_parentGo=GameObject.Find("MiniGame");

		MG_GameOverGo.SetActive(false);
		BloodSplitGO.SetActive(false);

		for(int i=0;i<6;i++)
		{
			VampireCharGO[i]=GameObject.Find("VampireChar_0"+(i+1));
			VCharGO[i]=GameObject.Find("VChar_0"+(i+1));
			VampireCharGO[i].transform.localPosition=VampireCharRect[i];
			VampireCharGO[i].SetActive(false);
		}

		VCM_1=VCharGO[0].GetComponent<VampireCharMove_1>();
		VCM_2=VCharGO[1].GetComponent<VampireCharMove_1>();
		VCM_3=VCharGO[2].GetComponent<VampireCharMove_1>();
		VCM_4=VCharGO[3].GetComponent<VampireCharMove_1>();
		VCM_5=VCharGO[4].GetComponent<VampireCharMove_1>();
		VCM_6=VCharGO[5].GetComponent<VampireCharMove_1>();
 
		// CounterInvoke runs almost at once and then every second, so MGCounterTime counts seconds
		// and the 120 set by DaggerMoveFun lasts about two minutes.
		InvokeRepeating("CounterInvoke",float.Epsilon,1.0f);

		DaggerGo=GameObject.Find("TB Draggable Sphere");

	}


	/// <summary>
	/// Stops at zero, the end-of-round value that Update and VampireCharMove_1 test.
	/// </summary>
	void CounterInvoke()
	{
		if(MGO.MGCounterTime>0)
		{
			MGO.MGCounterTime--;
		}
	}
	// Update is called once per frame
	void Update () 
	{
		//TO Generate New Vampire
		if(MGO.isMinigame & MGO.MGCounterTime>0 & !isVamppirethere)
		{
			// The first spawn of a round comes at once; later spawns wait 2 seconds and need
			// isTextureChanged from a VampireCharMove_1.
			if(MGO.isFirstinatancevampire)
			{
				StartCoroutine(WaitforGenerate(0));
				MGO.isFirstinatancevampire=false;
			}
			else if(isTextureChanged)
			{
				StartCoroutine(WaitforGenerate(2));
			}
			// These run whether or not a coroutine started; isVamppirethere stays true until a
			// VampireCharMove_1 clears it, so this block runs once per appearance.
			MGO.isRadyLabelisShowned=false;
			istriggedDaggerOnce=false;
			isVamppirethere=true;
		}

		//Show Finished Labels
		if(MGO.MGCounterTime==0 & !MGO.isRadyLabelisShowned)
		{
			MG_label[0].text=stabsCount.ToString();

			// Example: 5 stabs at CalculatePerlineScore 10 win 50 coins; with mgBonusVal 2 the
			// total is 100, which BackToSlotGame adds to TotalCredit.
			CalculateWonCoinCount=stabsCount*MGO.CalculatePerlineScore;

			MG_label[1].text=CalculateWonCoinCount.ToString();

			MG_label[4].text=MGO.mgBonusVal.ToString()+" X";

			CalculateTotal=CalculateWonCoinCount*MGO.mgBonusVal;

			MG_label[5].text=CalculateTotal.ToString();

			MG_GameOverGo.SetActive(true);
			isVamppirethere=false;
			StartCoroutine(BackToSlotGame(3));

		}

		if(isBloodSplit & MGO.MGCounterTime>0)
		{
			BloodSplitGO.SetActive(true);
			// Fades by 0.014 alpha per frame, so from the alpha of 1 set in WaitforGenerate the
			// blood is gone after about 72 frames.
			if(bloodMat.color.a>0)
			{
				bloodMat.color=new Color(bloodMat.color.r,bloodMat.color.g,bloodMat.color.b,bloodMat.color.a-0.014f);
			}
		}

		DaggerMoveFun();
	}


	IEnumerator WaitforGenerate(int wait)
	{
		yield return new WaitForSeconds(wait);

			isTextureChanged=false;
			BloodSplitGO.SetActive(false);
	
			if(MGO.MGCounterTime>0)
			{
				
				int i=0;
				while(i<6)
				{
					VampireCharGO[i].SetActive(false);
					i++;
				}
				
				
				// Integer Random.Range excludes the maximum: RandomVal is 0..5 and isHidevampire
				// 0..7.
				RandomVal=Random.Range(0,6);
				
				isHidevampire=Random.Range(0,8);
				VampireCharGO[RandomVal].SetActive(true);

				isBloodSplit=false;
				bloodMat.color=new Color(bloodMat.color.r,bloodMat.color.g,bloodMat.color.b,1);

				DaggerGo.renderer.material.mainTexture=VCM_1.DaggerTexture[0];
				
				
				istriggedDagger=false;
				
				// Only the slot just activated matches, since all six were hidden above; its
				// countInvoke of 8 ticks down every 0.3 s and its collider stays off until
				// VampireCharMove_1 enables it at 3.
				if(VampireCharGO[0].activeSelf)
				{
				// Every slot takes its texture from VCM_1's arrays, so those must be set on
				// VChar_01.
				VCharGO[0].renderer.material.mainTexture=VCM_1.VampireOpenTextures[2];
				VCM_1.countInvoke=8;
				VCharGO[0].collider.enabled=false;
				}
				else if(VampireCharGO[1].activeSelf)
				{
				VCharGO[1].renderer.material.mainTexture=VCM_1.VampireOpenTextures[2];
				VCM_2.countInvoke=8;
				VCharGO[1].collider.enabled=false;
					
				}
				else if(VampireCharGO[2].activeSelf)
				{
				VCharGO[2].renderer.material.mainTexture=VCM_1.VampireOpenTextures[2];
				VCM_3.countInvoke=8;
				VCharGO[2].collider.enabled=false;
					
				}
				else if(VampireCharGO[3].activeSelf)
				{
				VCharGO[3].renderer.material.mainTexture=VCM_1.VampireOpenTextures[2];
				VCM_4.countInvoke=8;
				VCharGO[3].collider.enabled=false;
					
				}
				else if(VampireCharGO[4].activeSelf)
				{
				VCharGO[4].renderer.material.mainTexture=VCM_1.VampireOpenTextures[2];
				VCM_5.countInvoke=8;
				VCharGO[4].collider.enabled=false;
					
				}
				else if(VampireCharGO[5].activeSelf)
				{
				
				VCharGO[5].renderer.material.mainTexture=VCM_1.VampireOpenTextures[2];
				VCM_6.countInvoke=8;
				VCharGO[5].collider.enabled=false;
					
				}
					
				if(MGO.isSound)
				{
					MG_inAudio[0].SetActive(true);
					MG_inAudio[2].SetActive(false);
					MG_inAudio[1].SetActive(false);
					MG_inAudio[3].SetActive(false);
				}

				isGenerate=true;
			}


	}

	/// <summary>
	/// Hands control back to the slot game after the wait: hides the minigame, re-enables the slot
	/// colliders and buttons, credits CalculateTotal and resets the stab count, textures and every
	/// countInvoke to 8.
	/// </summary>
	IEnumerator BackToSlotGame(int wait)
	{
		yield return new WaitForSeconds(wait);

		Mg_parentGo.SetActive(false);
		FogParentGo.SetActive(true);
		ColliderParentGo.SetActive(true);
		MGO.isMinigame=false;

		MGO.ActivebuttonsColliders();
		// isCameFromMG stops Testfor_Collide_15 from setting isLineconditionchecked.
		MGO.isCameFromMG=true;

		MGO.TotalCredit+=CalculateTotal;
		MG_label[3].text=MGO.TotalCredit.ToString();
		
		stabsCount=0;
		
		
		MG_GameOverGo.SetActive(false);

		MGO.ButtonParent.SetActive(true);

		isBloodSplit=false;
		BloodSplitGO.SetActive(false);

		int i=0;
		while(i<6)
		{
			if(VampireCharGO[i].activeSelf)
			{
				VCharGO[i].renderer.material.mainTexture=VCM_1.VampireOpenTextures[2];
				break;
			}
			i++;
		}
	
		DaggerGo.renderer.material.mainTexture=VCM_1.DaggerTexture[0];

		VCM_1.countInvoke=8;
		VCM_2.countInvoke=8;
		VCM_3.countInvoke=8;
		VCM_4.countInvoke=8;
		VCM_5.countInvoke=8;
		VCM_6.countInvoke=8;


		FbxParentGo[0].SetActive(true);

		if(CalculateTotal>0)
		{
			MG_label[2].text="Congrats! You Won "+CalculateTotal+" Coins In MiniGame";
		}
		else
		{
			MG_label[2].text="Oops! Try Again.....";
		}

	}


	/// <summary>
	/// Starts a round only after DeactiveReadyGo.CheckScaleOverFun has set scaleAnimisOver: a click
	/// whose ray from myGUICamera hits MiniGameReady within 100 units gives 120 seconds, and
	/// clearing the flag makes this a single start.
	/// </summary>
	void DaggerMoveFun()
	{
		if(DeactiveReadyGo.scaleAnimisOver)
		{
			if(Input.GetMouseButtonDown(0))
			{
				Ray ray=myGUICamera.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(Physics.Raycast(ray,out hit,100))
				{
					if(hit.collider.gameObject.name =="MiniGameReady")
					{
						MGO.MGCounterTime=120;
						DeactiveReadyGo.scaleAnimisOver=false;
						MGO.MgReadyParent.SetActive(false);
						MGO.isRadyLabelisShowned=false;
						Debug.Log("MGO.MgReadyParent.SetActive(false)");
						for(int i=0;i<2;i++)
						{
							// Destroys ReadyLabel entries 0 and 1, so that array needs at least
							// two.
							Destroy(MGO.ReadyLabel[i]);
						}
					}
				}
			}
		}
	}

}
