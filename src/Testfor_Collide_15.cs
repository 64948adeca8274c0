/*
 * On trigger entry, stores GetNo of the entering object's name in storeobjects[14], copies the
 * name to this material, and sets isLineconditionchecked unless isCameFromMG is true.
 */
using UnityEngine;

public class Testfor_Collide_15 : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C14)
	{
		
		MGO.storeobjects[14]=MGO.GetNo(C14.gameObject.name);
		this.gameObject.renderer.material.name=C14.gameObject.name;
		if(!MGO.isCameFromMG)
		MGO.isLineconditionchecked=true;
	}
}
