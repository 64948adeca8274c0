/*
 * Each trigger entry stores GetNo of the entering object's name in storeobjects[5] and gives this
 * object's material the same name as that object.
 */
using UnityEngine;

public class Testfor_Collide_06 : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	void OnTriggerEnter(Collider C5)
	{
		MGO.storeobjects[5]=MGO.GetNo(C5.gameObject.name);
		this.gameObject.renderer.material.name=C5.gameObject.name;
	}
}
