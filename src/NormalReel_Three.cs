/*
 * Scrolls eleven scene objects, found by name in Start, along their local z axis while the spin
 * counter on the GameCode object's MainGameFunctionality is above 2, moving each back to a fixed
 * depth once it passes a limit. When the counter is exactly 2 right after a scrolling frame and
 * sound is on, it activates ReelStop_2. Clearing isplayedreelstop on every non-scrolling frame
 * means this fires only on the first such frame.
 */
using UnityEngine;

public class NormalReel_Three : MonoBehaviour 
{
	float speedMove;
	GameObject MainGameScriptGO ;
	MainGameFunctionality MGO;
	public GameObject ReelStop_2;

	bool isplayedreelstop;

	GameObject[] normal_Object = new GameObject[11];
	
	void Start () 
	{
		// Step applied once per Update call, not scaled by frame time.
		speedMove = 0.205f;
		MainGameScriptGO = GameObject.Find("GameCode");
		MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

		normal_Object[0] = GameObject.Find("SL_Roll02_A");
		normal_Object[1] = GameObject.Find("SL_Roll02_B");
		normal_Object[2] = GameObject.Find("SL_Roll02_C");
		normal_Object[3] = GameObject.Find("SL_Roll02_D");
		normal_Object[4] = GameObject.Find("SL_Roll02_E");
		normal_Object[5] = GameObject.Find("SL_Roll02_F");
		normal_Object[6] = GameObject.Find("SL_Roll02_G");
		normal_Object[7] = GameObject.Find("SL_Roll02_H");
		normal_Object[8] = GameObject.Find("SL_Roll02_I");
		normal_Object[9] = GameObject.Find("SL_Roll02_M10");
		normal_Object[10] = GameObject.Find("SL_Roll02_M20");
	}

	void Update () 
	{
		if(MGO.ObjectSpin > 2)
		{
			for(int x= 0 ; x < 11 ;x++)
			{
				normal_Object[x].transform.localPosition = new Vector3(normal_Object[x].transform.localPosition.x, normal_Object[x].transform.localPosition.y, normal_Object[x].transform.localPosition.z - speedMove);


				// Example: an object at z 0.0 moves to -0.205, which is below -0.103, so it is
				// reset to 1.9475.
				if(normal_Object[x].transform.localPosition.z < -0.103f)
				{
					normal_Object[x].transform.localPosition =  new Vector3(normal_Object[x].transform.localPosition.x, normal_Object[x].transform.localPosition.y,1.9475f);
				}

			}

			isplayedreelstop = true;

		}
		else
		{
			if(MGO.ObjectSpin == 2  &  MGO.isSound  & isplayedreelstop)
			{
				ReelStop_2.SetActive(true);
			}
			
			isplayedreelstop = false;
		}

	
	}
}
