/*
 * On trigger entry, puts GetNo of the entering object's name into storeobjects[12] and names this
 * object's material after it, so later entries overwrite both values.
 */
using UnityEngine;

public class Testfor_Collide_13 : MonoBehaviour
{
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}

	void OnTriggerEnter(Collider C12)
	{
		MGO.storeobjects[12]=MGO.GetNo(C12.gameObject.name);
		this.gameObject.renderer.material.name=C12.gameObject.name;
		
	}
}
