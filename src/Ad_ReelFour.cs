/*
 * Toggles the fourth reel between its 11 still symbol objects and 22 blurred copies, using
 * ObjectSpin from the MainGameFunctionality found on GameCode. Start caches every object by name
 * once. Update then, each frame, shows the blurred set and hides the still one while ObjectSpin is
 * above 1, and does the reverse otherwise.
 */
using UnityEngine;

public class Ad_ReelFour : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	GameObject[] Normal_Reel4_GO = new GameObject[11];
	/// <summary>
	/// Update loops over all 22 slots, so each one must hold an object. Slot 21 is set between
	/// slots 10 and 11 in Start, which is fine as long as no index is left out.
	/// </summary>
	GameObject[] Blur_Reel4_GO = new GameObject[22];
	// Use this for initialization
	void Start () {
		// These lookups run once and only find active objects, so the reel objects must be active
		// when Start runs.
		MainGameScriptGO= GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();

		Normal_Reel4_GO[0]= GameObject.Find("SL_Roll03_A");
		Normal_Reel4_GO[1]= GameObject.Find("SL_Roll03_B");
		Normal_Reel4_GO[2]= GameObject.Find("SL_Roll03_C");
		Normal_Reel4_GO[3]= GameObject.Find("SL_Roll03_D");
		Normal_Reel4_GO[4]= GameObject.Find("SL_Roll03_E");
		Normal_Reel4_GO[5]= GameObject.Find("SL_Roll03_F");
		Normal_Reel4_GO[6]= GameObject.Find("SL_Roll03_G");
		Normal_Reel4_GO[7]= GameObject.Find("SL_Roll03_H");
		Normal_Reel4_GO[8]= GameObject.Find("SL_Roll03_I");
		Normal_Reel4_GO[9]= GameObject.Find("SL_Roll03_M10");
		Normal_Reel4_GO[10]= GameObject.Find("SL_Roll03_M20");

		Blur_Reel4_GO[0]= GameObject.Find("SL_Roll03_A001");
		Blur_Reel4_GO[1]= GameObject.Find("SL_Roll03_A002");
		Blur_Reel4_GO[2]= GameObject.Find("SL_Roll03_A003");
		Blur_Reel4_GO[3]= GameObject.Find("SL_Roll03_A004");
		Blur_Reel4_GO[4]= GameObject.Find("SL_Roll03_A005");
		Blur_Reel4_GO[5]= GameObject.Find("SL_Roll03_B001");
		Blur_Reel4_GO[6]= GameObject.Find("SL_Roll03_B002");
		Blur_Reel4_GO[7]= GameObject.Find("SL_Roll03_B003");
		Blur_Reel4_GO[8]= GameObject.Find("SL_Roll03_C001");
		Blur_Reel4_GO[9]= GameObject.Find("SL_Roll03_C002");
		Blur_Reel4_GO[10]= GameObject.Find("SL_Roll03_D001");
		
		Blur_Reel4_GO[21]= GameObject.Find("SL_Roll03_E001");
		
		Blur_Reel4_GO[11]= GameObject.Find("SL_Roll03_E002");
		Blur_Reel4_GO[12]= GameObject.Find("SL_Roll03_F001");
		Blur_Reel4_GO[13]= GameObject.Find("SL_Roll03_J001");
		Blur_Reel4_GO[14]= GameObject.Find("SL_Roll03_J002");
		Blur_Reel4_GO[15]= GameObject.Find("SL_Roll03_M021");
		Blur_Reel4_GO[16]= GameObject.Find("SL_Roll03_M022");
		Blur_Reel4_GO[17]= GameObject.Find("SL_Roll03_M023");
		Blur_Reel4_GO[18]= GameObject.Find("SL_Roll03_M024");
		Blur_Reel4_GO[19]= GameObject.Find("SL_Roll03_M025");
		Blur_Reel4_GO[20]= GameObject.Find("SL_Roll03_W001");
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0;i<22;i++)
		{
			// Threshold 1: with ObjectSpin at 2, this reel and reel five are blurred, while reels
			// three and one, which need more than 2 and more than 4, show their still symbols.
			if(MGO.ObjectSpin>1)
			{
				Blur_Reel4_GO[i].SetActive(true);
			}
			else
			{
				Blur_Reel4_GO[i].SetActive(false);
			}
		}
		
		// This is the mirror of the loop above, so exactly one of the two sets is visible after
		// each frame. Both loops read ObjectSpin separately, but nothing between them changes it.
		for(int j=0;j<11;j++)
		{
			if(MGO.ObjectSpin>1)
			{
				Normal_Reel4_GO[j].SetActive(false);
			}
			else
			{
				Normal_Reel4_GO[j].SetActive(true);
			}
		}
	}
}
