/*
 * Swaps the fifth reel between its still symbol objects and their motion-blurred copies, based on
 * ObjectSpin from the MainGameFunctionality on GameCode. Start finds 11 still and 22 blurred
 * objects by name once. Update then, every frame, shows the blurred set and hides the still set
 * while ObjectSpin is above 0, and does the reverse otherwise.
 */
using UnityEngine;

public class Ad_ReelFive : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	GameObject[] Normal_Reel5_GO = new GameObject[11];
	/// <summary>
	/// Index 21 is filled out of sequence in Start, but every slot from 0 to 21 gets assigned, and
	/// Update needs that because it walks all 22 entries.
	/// </summary>
	GameObject[] Blur_Reel5_GO = new GameObject[22];
	// Use this for initialization
	void Start () 
	{
		 // GameObject.Find returns only active objects, so GameCode and every reel object named
		 // below must be active when Start runs, or the later SetActive calls hit null.
		 MainGameScriptGO= GameObject.Find("GameCode");
		 MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();

		Normal_Reel5_GO[0]=GameObject.Find("SL_Roll04_A");
		Normal_Reel5_GO[1]=GameObject.Find("SL_Roll04_B");
		Normal_Reel5_GO[2]=GameObject.Find("SL_Roll04_C");
		Normal_Reel5_GO[3]=GameObject.Find("SL_Roll04_D");
		Normal_Reel5_GO[4]=GameObject.Find("SL_Roll04_E");
		Normal_Reel5_GO[5]=GameObject.Find("SL_Roll04_F");
		Normal_Reel5_GO[6]=GameObject.Find("SL_Roll04_G");
		Normal_Reel5_GO[7]=GameObject.Find("SL_Roll04_H");
		Normal_Reel5_GO[8]=GameObject.Find("SL_Roll04_I");
		Normal_Reel5_GO[9]=GameObject.Find("SL_Roll04_M10");
		Normal_Reel5_GO[10]=GameObject.Find("SL_Roll04_M20");

		Blur_Reel5_GO[0]=GameObject.Find("SL_Roll04_A001");
		Blur_Reel5_GO[1]=GameObject.Find("SL_Roll04_A002");
		Blur_Reel5_GO[2]=GameObject.Find("SL_Roll04_A003");
		Blur_Reel5_GO[3]=GameObject.Find("SL_Roll04_B001");
		Blur_Reel5_GO[4]=GameObject.Find("SL_Roll04_C001");
		Blur_Reel5_GO[5]=GameObject.Find("SL_Roll04_C002");
		Blur_Reel5_GO[6]=GameObject.Find("SL_Roll04_C003");
		Blur_Reel5_GO[7]=GameObject.Find("SL_Roll04_D001");
		Blur_Reel5_GO[8]=GameObject.Find("SL_Roll04_D002");
		Blur_Reel5_GO[9]=GameObject.Find("SL_Roll04_D003");
		Blur_Reel5_GO[10]=GameObject.Find("SL_Roll04_E001");
		
		Blur_Reel5_GO[21]=GameObject.Find("SL_Roll04_E002");
		
		Blur_Reel5_GO[11]=GameObject.Find("SL_Roll04_F001");
		Blur_Reel5_GO[12]=GameObject.Find("SL_Roll04_F002");
		Blur_Reel5_GO[13]=GameObject.Find("SL_Roll04_J001");
		Blur_Reel5_GO[14]=GameObject.Find("SL_Roll04_J002");
		Blur_Reel5_GO[15]=GameObject.Find("SL_Roll04_M051");
		Blur_Reel5_GO[16]=GameObject.Find("SL_Roll04_M052");
		Blur_Reel5_GO[17]=GameObject.Find("SL_Roll04_M053");
		Blur_Reel5_GO[18]=GameObject.Find("SL_Roll04_M054");
		Blur_Reel5_GO[19]=GameObject.Find("SL_Roll04_W001");
		Blur_Reel5_GO[20]=GameObject.Find("SL_Roll04_W002");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Of the four reel scripts, this one has the lowest threshold. At ObjectSpin 1, only this
		// reel still shows blur, because the others need more than 1, 2 or 4.
		for(int i=0;i<22;i++)
		{
			if(MGO.ObjectSpin>0)
			{
				Blur_Reel5_GO[i].SetActive(true);
			}
			else
			{
				Blur_Reel5_GO[i].SetActive(false);
			}
		}
			

		// The state is rewritten every frame rather than on change, so any SetActive made
		// elsewhere on these objects is undone by the next frame.
		for(int j=0;j<11;j++)
		{
			if(MGO.ObjectSpin>0)
			{
				Normal_Reel5_GO[j].SetActive(false);
			}
			else
			{
				Normal_Reel5_GO[j].SetActive(true);
			}
		}
	}
}
