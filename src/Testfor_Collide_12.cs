/*
 * Fills storeobjects[11] with GetNo of the entering object's name on each trigger entry, and
 * renames this renderer's material after the object that entered it.
 */
using UnityEngine;

public class Testfor_Collide_12 : MonoBehaviour
{
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}

	void OnTriggerEnter(Collider C11)
	{
	
		MGO.storeobjects[11]=MGO.GetNo(C11.gameObject.name);
		this.gameObject.renderer.material.name=C11.gameObject.name;
		
	}
}
