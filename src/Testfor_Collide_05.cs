/*
 * On trigger entry, fills storeobjects[4] with GetNo of the entering object's name, and renames
 * this renderer's material to match that object's name.
 */
using UnityEngine;

public class Testfor_Collide_05 : MonoBehaviour
{
	
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C4)
	{
		MGO.storeobjects[4]=MGO.GetNo(C4.gameObject.name);
		
		this.gameObject.renderer.material.name=C4.gameObject.name;
		
	}
}
