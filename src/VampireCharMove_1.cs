/*
 * Times one vampire slot and detects stabs: countInvoke ticks down every 0.3 s, and at 3 the
 * vampire either opens or, for isHidevampire 2, 4 or 6, ends early. A dagger trigger entry
 * followed by a click on the dagger or a vampire-tagged object counts a stab, reported through the
 * shared VampireCharGenerate flags.
 */
using UnityEngine;
using System.Collections;

public class VampireCharMove_1 : MonoBehaviour
{
	/// <summary>
	/// Set to 8 by VampireCharGenerate; 8 to 3 takes five ticks (1.5 s) and 8 to 0 eight ticks (2.4
	/// s).
	/// </summary>
	public int countInvoke;
	bool isStabbed;

	VampireCharGenerate VCG;

	public Texture2D[] VampireOpenTextures=new Texture2D[3];
	public Texture2D[] DaggerTexture=new Texture2D[2];

	/// <summary>
	/// Dagger positions per slot, chosen by matching this object's name VChar_0N to index N-1.
	/// </summary>
	Vector3[] DaggerGo_Rect=new Vector3[6];


	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;


	void Start ()
	{
		animation["Vampire_1"].speed=2;
		InvokeRepeating("countInvokeFun", float.Epsilon,0.3f);

		VCG = (VampireCharGenerate)FindObjectOfType(typeof(VampireCharGenerate));


		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();

		DaggerGo_Rect[0]=new Vector3(16,79,-8.1f);
		DaggerGo_Rect[1]=new Vector3(-476,96,-8.1f);
		DaggerGo_Rect[2]=new Vector3(274,122,-8.1f);
		DaggerGo_Rect[3]=new Vector3(-168,-14,-8.1f);
		DaggerGo_Rect[4]=new Vector3(486,10,-8.1f);
		DaggerGo_Rect[5]=new Vector3(-212,169,-8.1f);


	}


	/// <summary>
	/// Set by a dagger trigger entry while countInvoke is 1 to 3; every click and
	/// CommonDeactiveVampire clear it, so each press needs a new entry.
	/// </summary>
	bool isreadytoPress;
	void Update () 
	{
		if(MGO.MGCounterTime>0) 
		{
		// Change Vampire State To OpenOut
			if(VCG.isHidevampire==4 & countInvoke ==3 | VCG.isHidevampire==6 & countInvoke ==3
			   | VCG.isHidevampire==2 & countInvoke ==3)
			{
				// & binds tighter than |, so the test is hide value 2, 4 or 6 with countInvoke 3;
				// zeroing countInvoke lets the next Update deactivate this vampire and the
				// generator respawn after 2 s.
				countInvoke=0;
				VCG.istriggedDaggerOnce=false;
				VCG.isTextureChanged=true;
				VCG.MG_inAudio[0].SetActive(false);

			}
			if(countInvoke==3 & !VCG.istriggedDaggerOnce & !VCG.isTextureChanged
			   & !(VCG.isHidevampire==4)	&	!(VCG.isHidevampire==6)	
			   &	!(VCG.isHidevampire==2))
			{
				this.gameObject.renderer.material.mainTexture=VampireOpenTextures[0];
				VCG.isTextureChanged=true;
				if(MGO.isSound)
				{
					VCG.MG_inAudio[1].SetActive(true);
					VCG.MG_inAudio[0].SetActive(false);
				}
			}

			//if Trigged Success load bool and wait and change the Vampire back and dropdown it.
			if(isStabbed )
			{
				// -1 stays clear of the 0 and 3 checks until countInvokeFun resets it to 0 at the
				// next tick.
				countInvoke=-1;
				// Each successful stab adds exactly one here; isStabbed is cleared at once so one
				// hit counts once.
				VCG.stabsCount+=1;
				// Hides the vampire and clears isVamppirethere 2 s later, only if time remains.
				StartCoroutine(WaitforAddscore(2));
				isStabbed=false;
			}
			else if(countInvoke ==0 & VCG.isGenerate & !VCG.istriggedDaggerOnce)
			{
				// Reached when the countdown ended with no stab: frees the generator to spawn
				// again, and clearing isGenerate keeps this from repeating.
				VCG.isVamppirethere=false;
				VCG.istriggedDagger=false;
				CommonDeactiveVampire();
				VCG.isGenerate=false;
				Debug.Log("Is not trigged");
			}
		}
		else
		{
			animation.Stop("Vampire_1");
		}

		//TO Detect The Ray and Change the Textures
		if(Input.GetMouseButtonDown(0) & isreadytoPress & VCG.isTextureChanged & MGO.MGCounterTime>0)
		{
			Ray ray=VCG.myGUICamera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			if(Physics.Raycast(ray,out hit,100))
			{
				
				Debug.Log(hit.collider.gameObject.name);
				Debug.Log(hit.collider.gameObject.tag);
				if(hit.collider.gameObject.name =="TB Draggable Sphere" | hit.collider.gameObject.tag=="vampire")
				{
					this.gameObject.renderer.material.mainTexture=VampireOpenTextures[1];
					VCG.DaggerGo.renderer.material.mainTexture=DaggerTexture[1];
					animation.Stop("Vampire_1");
					isStabbed=true;
					VCG.istriggedDaggerOnce=true;
					VCG.istriggedDagger=true;
					VCG.isBloodSplit=true;
					for(int i=0;i<6;i++)
					{
						if(this.gameObject.name=="VChar_0"+(i+1))
						{

							VCG.DaggerGo.transform.localPosition=DaggerGo_Rect[i];
							this.gameObject.transform.localPosition=new Vector3(0,0,-8);

							break;
						}
					}

					if(MGO.isSound)
					{
						VCG.MG_inAudio[2].SetActive(true);

						VCG.MG_inAudio[1].SetActive(false);
						VCG.MG_inAudio[3].SetActive(true);
					}
				}


			}
			isreadytoPress=false;
		
		}

		//Change all Collider To true
		if(countInvoke==3 & VCG.isTextureChanged & MGO.MGCounterTime>0)
		{
			for(int i=0;i<6;i++)
			{
				if(VCG.VampireCharGO[i].activeSelf)
				{
				VCG.VCharGO[i].collider.enabled=true;
					break;
				}
			}
		}
	}

	IEnumerator WaitforAddscore(int wait)
	{
		yield return new WaitForSeconds(wait);

		if(MGO.MGCounterTime>0)
		{

		CommonDeactiveVampire();

		VCG.isVamppirethere=false;
		VCG.istriggedDagger=false;
		}
	}

	void CommonDeactiveVampire()
	{
		VCG.DaggerGo.renderer.material.mainTexture=DaggerTexture[0];
		isreadytoPress=false;
		for(int i=0;i<6;i++)
		{
			
			if(VCG.VampireCharGO[i].activeSelf)
			{
				
				
				VCG.VampireCharGO[i].SetActive(false);
				break;
			}
		}
	}

	void countInvokeFun()
	{
		// Also snaps to zero once the round timer ends or countInvoke is negative.
		if (countInvoke>0 & MGO.MGCounterTime>0)
		{
			countInvoke--;
		}
	
		else
		{
			countInvoke=0;
		}
	}

	
	void OnTriggerEnter(Collider C0)
	{
		Debug.Log(C0.gameObject.name);
		// Only the dagger sphere counts, and only while countInvoke is 1, 2 or 3.
		if(countInvoke < 4 & C0.gameObject.name =="TB Draggable Sphere" &countInvoke>0  & MGO.MGCounterTime>0) //change the value while the vampire gets up.
		{
			isreadytoPress=true;
		}
	}



}
