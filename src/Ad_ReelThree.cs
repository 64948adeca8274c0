/*
 * Switches the third reel between 11 still symbol objects and 22 blurred copies. Start looks them
 * up by name, together with the MainGameFunctionality on GameCode. Each frame, Update shows the
 * blurred set and hides the still set while ObjectSpin exceeds 2, and does the reverse otherwise,
 * overwriting any other change to these objects.
 */
using UnityEngine;

public class Ad_ReelThree : MonoBehaviour {
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	GameObject[] Normal_Reel3_GO = new GameObject[11];
	/// <summary>
	/// All 22 slots must be filled, because Update touches each one. Slot 21 is assigned between
	/// slots 10 and 11 in Start.
	/// </summary>
	GameObject[] Blur_Reel3_GO = new GameObject[22];
	// Use this for initialization
	void Start () {
		 // The lookups happen only here and Find returns only active objects, so inactive reel
		 // objects at startup leave null entries.
		 MainGameScriptGO= GameObject.Find("GameCode");
		 MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();

		Normal_Reel3_GO[0]=GameObject.Find("SL_Roll02_A");
		Normal_Reel3_GO[1]=GameObject.Find("SL_Roll02_B");
		Normal_Reel3_GO[2]=GameObject.Find("SL_Roll02_C");
		Normal_Reel3_GO[3]=GameObject.Find("SL_Roll02_D");
		Normal_Reel3_GO[4]=GameObject.Find("SL_Roll02_E");
		Normal_Reel3_GO[5]=GameObject.Find("SL_Roll02_F");
		Normal_Reel3_GO[6]=GameObject.Find("SL_Roll02_G");
		Normal_Reel3_GO[7]=GameObject.Find("SL_Roll02_H");
		Normal_Reel3_GO[8]=GameObject.Find("SL_Roll02_I");
		Normal_Reel3_GO[9]=GameObject.Find("SL_Roll02_M10");
		Normal_Reel3_GO[10]=GameObject.Find("SL_Roll02_M20");

		Blur_Reel3_GO[0]=GameObject.Find("SL_Roll02_A001");
		Blur_Reel3_GO[1]=GameObject.Find("SL_Roll02_A002");
		Blur_Reel3_GO[2]=GameObject.Find("SL_Roll02_B001");
		Blur_Reel3_GO[3]=GameObject.Find("SL_Roll02_B002");
		Blur_Reel3_GO[4]=GameObject.Find("SL_Roll02_C001");
		Blur_Reel3_GO[5]=GameObject.Find("SL_Roll02_C002");
		Blur_Reel3_GO[6]=GameObject.Find("SL_Roll02_C003");
		Blur_Reel3_GO[7]=GameObject.Find("SL_Roll02_C004");
		Blur_Reel3_GO[8]=GameObject.Find("SL_Roll02_D001");
		Blur_Reel3_GO[9]=GameObject.Find("SL_Roll02_D002");
		Blur_Reel3_GO[10]=GameObject.Find("SL_Roll02_E001");
		
		Blur_Reel3_GO[21]=GameObject.Find("SL_Roll02_E002");
		
		Blur_Reel3_GO[11]=GameObject.Find("SL_Roll02_F001");
		Blur_Reel3_GO[12]=GameObject.Find("SL_Roll02_F002");
		Blur_Reel3_GO[13]=GameObject.Find("SL_Roll02_J001");
		Blur_Reel3_GO[14]=GameObject.Find("SL_Roll02_J002");
		Blur_Reel3_GO[15]=GameObject.Find("SL_Roll02_M021");
		Blur_Reel3_GO[16]=GameObject.Find("SL_Roll02_M022");
		Blur_Reel3_GO[17]=GameObject.Find("SL_Roll02_M023");
		Blur_Reel3_GO[18]=GameObject.Find("SL_Roll02_M024");
		Blur_Reel3_GO[19]=GameObject.Find("SL_Roll02_M025");
		Blur_Reel3_GO[20]=GameObject.Find("SL_Roll02_W001");
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0;i<22;i++)
		{
			// Threshold 2: at ObjectSpin 3, this reel, reel four and reel five are blurred, while
			// reel one, which needs more than 4, is still.
			if(MGO.ObjectSpin>2)
			{
				Blur_Reel3_GO[i].SetActive(true);
			}
			else
			{
				Blur_Reel3_GO[i].SetActive(false);
			}
		}
		
		for(int j=0;j<11;j++)
		{
			// This uses the same test as the loop above but inverted, so the still and blurred
			// sets always swap together.
			if(MGO.ObjectSpin > 2 )
			{
				Normal_Reel3_GO[j].SetActive(false);
			}
			else
			{
				Normal_Reel3_GO[j].SetActive(true);
			}
		}
	}
}
