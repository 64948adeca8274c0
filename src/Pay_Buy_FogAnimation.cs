/*
 * Animates a second pair of fog planes that are shown only while the pay table or buy-coin table
 * is open, the opposite of the main-screen fog. It reads both table objects through
 * MainGameFunctionality. Each frame it slides the planes right and wraps them from past 1130 back
 * to -1180.
 */
using UnityEngine;

public class Pay_Buy_FogAnimation : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	/// <summary>
	/// Although public, the array is overwritten by name in Start, so anything assigned in the
	/// inspector is replaced.
	/// </summary>
	public GameObject[] fogGo = new GameObject[2];

	// Use this for initialization
	void Start () 
	{
	
		MainGameScriptGO = GameObject.Find("GameCode");
		MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

		for (int i = 0; i < 2; i++) 
		{
			fogGo[i]=GameObject.Find("FogPayTableBuyCoin_"+i);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(MGO.PayTableGo.activeSelf == true || MGO.BuyCoinTableGo.activeSelf==true)
		{
			for(int i=0 ; i < 2 ; i++)
			{
				fogGo[i].SetActive(true);
			}
			for (int j = 0 ; j <2 ; j++) 
			{
				// Wrap example: at 1130.1 a plane jumps to -1180 and then moves to -1179.8 in the
				// same frame. The step is 0.2 per frame.
				if(fogGo[j].transform.localPosition.x > 1130)
				{
				
					fogGo[j].transform.localPosition = new Vector3(-1180f,fogGo[j].transform.localPosition.y,fogGo[j].transform.localPosition.z);
				}
				fogGo[j].transform.localPosition = new Vector3(fogGo[j].transform.localPosition.x+0.2f,fogGo[j].transform.localPosition.y,fogGo[j].transform.localPosition.z);
			} 
		}
		else
		{
			// Any time neither table is active, both planes are hidden again.
			for ( int k = 0 ; k < 2 ; k++ )
			{
				fogGo[k].SetActive(false);
			}
		}
	}
}
