/*
 * On each trigger entry, storeobjects[7] receives GetNo of the entering object's name, and this
 * object's material is renamed to that same object name.
 */
using UnityEngine;

public class Testfor_Collide_08 : MonoBehaviour
{
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}

	void OnTriggerEnter(Collider C7)
	{
		
		MGO.storeobjects[7]=MGO.GetNo(C7.gameObject.name);
		this.gameObject.renderer.material.name=C7.gameObject.name;
		
	}
}
