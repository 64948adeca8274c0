/*
 * Scrolls eleven scene objects, found by name in Start, along their local z axis while the spin
 * counter on the GameCode object's MainGameFunctionality is above 3, moving each back to a fixed
 * depth once it passes a limit. When the counter is exactly 3 right after a scrolling frame and
 * sound is on, it activates ReelStop_1. Clearing isplayedreelstop on every non-scrolling frame
 * means this fires only on the first such frame.
 */
using UnityEngine;

public class NormalReel_Two : MonoBehaviour 
{

	float speedMove;
	GameObject MainGameScriptGO ;
	MainGameFunctionality MGO;
	public GameObject ReelStop_1;

	bool isplayedreelstop;

	GameObject[] normal_Object = new GameObject[11];

	void Start () 
	{
		// Step applied once per Update call, not scaled by frame time.
		speedMove = 0.205f;
		MainGameScriptGO = GameObject.Find("GameCode");
		MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

		normal_Object[0] = GameObject.Find("SL_Roll01_A");
		normal_Object[1] = GameObject.Find("SL_Roll01_B");
		normal_Object[2] = GameObject.Find("SL_Roll01_C");
		normal_Object[3] = GameObject.Find("SL_Roll01_D");
		normal_Object[4] = GameObject.Find("SL_Roll01_E");
		normal_Object[5] = GameObject.Find("SL_Roll01_F");
		normal_Object[6] = GameObject.Find("SL_Roll01_G");
		normal_Object[7] = GameObject.Find("SL_Roll01_H");
		normal_Object[8] = GameObject.Find("SL_Roll01_I");
		normal_Object[9] = GameObject.Find("SL_Roll01_M10");
		normal_Object[10] = GameObject.Find("SL_Roll01_M20");
	}

	void Update () 
	{
		if(MGO.ObjectSpin > 3)
		{
			for(int x= 0 ; x < 11 ;x++)
			{
				normal_Object[x].transform.localPosition = new Vector3(normal_Object[x].transform.localPosition.x, normal_Object[x].transform.localPosition.y, normal_Object[x].transform.localPosition.z - speedMove);

				
				// Example: an object at z 0.05 moves to -0.155, past -0.103, and is reset to
				// 1.9475. One at 0.2 moves to -0.005 and stays.
				if(normal_Object[x].transform.localPosition.z < -0.103f)
				{
					normal_Object[x].transform.localPosition =  new Vector3(normal_Object[x].transform.localPosition.x, normal_Object[x].transform.localPosition.y,1.9475f);
				}
				
			}

			isplayedreelstop = true;

		}
		else
		{
			if(MGO.ObjectSpin == 3 &  MGO.isSound & isplayedreelstop)
			{
				ReelStop_1.SetActive(true);
			}

			isplayedreelstop = false;
		}
	
	}
}
