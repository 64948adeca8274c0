/*
 * Keeps two fog planes drifting sideways behind the main screen and hides them whenever the pay
 * table or buy-coin table is showing. Start finds the planes and both tables by name. Update moves
 * each visible plane a fixed step per frame and wraps it back to the left edge once it passes the
 * right bound.
 */
using UnityEngine;

public class FogAnimation : MonoBehaviour
{
	GameObject PayTableGo;
	GameObject BuyCoinTableGo;
	GameObject[] fogGo = new GameObject[2];
	// Use this for initialization
	void Start ()
	{
		for(int i=0;i<2;i++)
		{
			fogGo[i]=GameObject.Find("FogPlane_"+i);
		}
		PayTableGo = GameObject.Find("PayTable");
		BuyCoinTableGo=GameObject.Find("BuyCoinTable");
	}
	
	// Update is called once per frame
	void Update (){
	
	// The tables are tested with activeSelf, so a table that is switched on but sits under an
	// inactive parent still hides the fog.
	if(PayTableGo.activeSelf==false && BuyCoinTableGo.activeSelf==false)
		{
			for (int i=0;i<2;i++ )
			{
				fogGo[i].SetActive(true);
			}
			for (int j = 0; j <2; j++) 
			{
				// Wrap example: a plane at x 2.2001 is reset to -3.54 and then advanced, ending
				// this frame at -3.53975. The step is per frame, so the drift speed depends on
				// frame rate.
				if(fogGo[j].transform.localPosition.x>2.2f)
				{
					fogGo[j].transform.localPosition=new Vector3(-3.54f,fogGo[j].transform.localPosition.y,fogGo[j].transform.localPosition.z);
				}
				fogGo[j].transform.localPosition=new Vector3(fogGo[j].transform.localPosition.x+0.00025f,fogGo[j].transform.localPosition.y,fogGo[j].transform.localPosition.z);
			} 
		}
		else if(PayTableGo.activeSelf ==true || BuyCoinTableGo.activeSelf==true )
		{
			for (int k=0;k<2;k++ )
			{
				fogGo[k].SetActive(false);
			}
		}
	}
}
