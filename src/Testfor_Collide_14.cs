/*
 * Each time something enters this trigger, GetNo of its name lands in storeobjects[13], and this
 * renderer's material takes on the entering object's name as well.
 */
using UnityEngine;

public class Testfor_Collide_14 : MonoBehaviour {

	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C13)
	{
		
		MGO.storeobjects[13]=MGO.GetNo(C13.gameObject.name);
		this.gameObject.renderer.material.name=C13.gameObject.name;
	}
}
