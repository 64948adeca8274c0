/*
 * Shows the first reel's blurred symbol copies while it spins and its still symbols otherwise,
 * judged by ObjectSpin on the MainGameFunctionality attached to GameCode. Start resolves 11 still
 * and 22 blurred objects by name. Update sets every object's active state each frame, using the
 * highest threshold of the four reel scripts.
 */
using UnityEngine;

public class Ad_ReelOne : MonoBehaviour {
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	GameObject[] Normal_Reel1_GO = new GameObject[11];
	/// <summary>
	/// The blurred copies are filled in Start with slot 21 assigned out of order, but all indices 0
	/// to 21 end up set, as the 22-step loop in Update requires.
	/// </summary>
	GameObject[] Blur_Reel1_GO = new GameObject[22];
	// Use this for initialization
	void Start () 
	{
		 // Find sees only active objects, so these must be active at Start or the arrays keep
		 // nulls that fail in Update.
		 MainGameScriptGO= GameObject.Find("GameCode");
		 MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();

		Normal_Reel1_GO[0]=GameObject.Find("SL_Roll00_A");
		Normal_Reel1_GO[1]=GameObject.Find("SL_Roll00_B");
		Normal_Reel1_GO[2]=GameObject.Find("SL_Roll00_C");
		Normal_Reel1_GO[3]=GameObject.Find("SL_Roll00_D");
		Normal_Reel1_GO[4]=GameObject.Find("SL_Roll00_E");
		Normal_Reel1_GO[5]=GameObject.Find("SL_Roll00_F");
		Normal_Reel1_GO[6]=GameObject.Find("SL_Roll00_G");
		Normal_Reel1_GO[7]=GameObject.Find("SL_Roll00_H");
		Normal_Reel1_GO[8]=GameObject.Find("SL_Roll00_I");
		Normal_Reel1_GO[9]=GameObject.Find("SL_Roll00_M10");
		Normal_Reel1_GO[10]=GameObject.Find("SL_Roll00_M20");

		Blur_Reel1_GO[0]=GameObject.Find("SL_Roll00_A001");
		Blur_Reel1_GO[1]=GameObject.Find("SL_Roll00_A002");
		Blur_Reel1_GO[2]=GameObject.Find("SL_Roll00_B001");
		Blur_Reel1_GO[3]=GameObject.Find("SL_Roll00_B002");
		Blur_Reel1_GO[4]=GameObject.Find("SL_Roll00_C001");
		Blur_Reel1_GO[5]=GameObject.Find("SL_Roll00_C002");
		Blur_Reel1_GO[6]=GameObject.Find("SL_Roll00_C003");
		Blur_Reel1_GO[7]=GameObject.Find("SL_Roll00_D001");
		Blur_Reel1_GO[8]=GameObject.Find("SL_Roll00_D002");
		Blur_Reel1_GO[9]=GameObject.Find("SL_Roll00_E001");
		Blur_Reel1_GO[10]=GameObject.Find("SL_Roll00_E002");
		
		Blur_Reel1_GO[21]=GameObject.Find("SL_Roll00_F001");
		
		Blur_Reel1_GO[11]=GameObject.Find("SL_Roll00_F002");
		Blur_Reel1_GO[12]=GameObject.Find("SL_Roll00_J001");
		Blur_Reel1_GO[13]=GameObject.Find("SL_Roll00_J002");
		Blur_Reel1_GO[14]=GameObject.Find("SL_Roll00_M023");
		Blur_Reel1_GO[15]=GameObject.Find("SL_Roll00_M024");
		Blur_Reel1_GO[16]=GameObject.Find("SL_Roll00_M025");
		Blur_Reel1_GO[17]=GameObject.Find("SL_Roll00_M026");
		Blur_Reel1_GO[18]=GameObject.Find("SL_Roll00_M027");
		Blur_Reel1_GO[19]=GameObject.Find("SL_Roll00_M028");
		Blur_Reel1_GO[20]=GameObject.Find("SL_Roll00_W002");
	}
	
	// Update is called once per frame
	void Update () 
	{
		for(int i=0;i<22;i++)
		{
			// Threshold 4: this reel blurs only while ObjectSpin is 5 or more. At 4, reels five,
			// four and three are still blurred but this one already shows its still symbols.
			if(MGO.ObjectSpin>4)
			{
				Blur_Reel1_GO[i].SetActive(true);
			}
			else
			{
				Blur_Reel1_GO[i].SetActive(false);
			}
		}
		
		// Still symbols are hidden under the same condition that shows the blurred ones, so the
		// two sets never appear together after Update.
		for(int j=0;j<11;j++)
		{
			if(MGO.ObjectSpin>4)
			{
				Normal_Reel1_GO[j].SetActive(false);
			}
			else
			{
				Normal_Reel1_GO[j].SetActive(true);
			}
		}
	}
}
