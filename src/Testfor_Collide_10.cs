/*
 * On trigger entry, writes GetNo of the entering object's name to storeobjects[9] and copies the
 * name to this renderer's material, replacing any earlier value.
 */
using UnityEngine;

public class Testfor_Collide_10 : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C9)
	{
	
		MGO.storeobjects[9]=MGO.GetNo(C9.gameObject.name);
		this.gameObject.renderer.material.name=C9.gameObject.name;
		
	}
}
