/*
 * On each trigger entry, stores GetNo of the entering object's name in storeobjects[1] and copies
 * that name to this renderer's material name.
 */
using UnityEngine;

public class Testfor_Collide_02 : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	
	void OnTriggerEnter(Collider C1)
	{
		MGO.storeobjects[1]=MGO.GetNo(C1.gameObject.name);
		
		this.gameObject.renderer.material.name=C1.gameObject.name;
		
	}
}
