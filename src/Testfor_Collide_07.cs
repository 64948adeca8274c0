/*
 * Trigger entries update storeobjects[6] with GetNo of the entering object's name and copy that
 * name onto this renderer's material, overwriting the previous entry.
 */
using UnityEngine;

public class Testfor_Collide_07 : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}

	void OnTriggerEnter(Collider C6)
	{
		MGO.storeobjects[6]=MGO.GetNo(C6.gameObject.name);
		this.gameObject.renderer.material.name=C6.gameObject.name;
		
	}
}
