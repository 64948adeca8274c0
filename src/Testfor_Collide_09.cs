/*
 * Stores GetNo of the name of whatever enters this trigger into storeobjects[8], and sets this
 * object's material name to that entering object's name too.
 */
using UnityEngine;

public class Testfor_Collide_09 : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C8)
	{
		
		MGO.storeobjects[8]=MGO.GetNo(C8.gameObject.name);
		this.gameObject.renderer.material.name=C8.gameObject.name;
		
	}
}
