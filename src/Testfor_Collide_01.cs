/*
 * Records what entered this trigger: the GetNo result for the entering object's name goes into
 * storeobjects slot 0, and the name onto this material.
 */
using UnityEngine;

public class Testfor_Collide_01 : MonoBehaviour {
	
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C0)
	{
		MGO.storeobjects[0]=MGO.GetNo(C0.gameObject.name);
		this.gameObject.renderer.material.name=C0.gameObject.name;

	}
}
