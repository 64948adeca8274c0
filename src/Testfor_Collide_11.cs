/*
 * Whenever an object enters this trigger, GetNo of its name is stored in storeobjects[10], and
 * that name is also given to this object's material.
 */
using UnityEngine;

public class Testfor_Collide_11 : MonoBehaviour
{
	
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C10)
	{
		
		MGO.storeobjects[10]=MGO.GetNo(C10.gameObject.name);
		this.gameObject.renderer.material.name=C10.gameObject.name;
		
	}
}
