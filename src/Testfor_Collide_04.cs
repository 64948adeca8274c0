/*
 * Writes GetNo of the entering collider's object name into storeobjects[3] on the GameCode
 * component, then copies that name onto this object's material name.
 */
using UnityEngine;

public class Testfor_Collide_04 : MonoBehaviour 
{
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}
	
	void OnTriggerEnter(Collider C3)
	{
		MGO.storeobjects[3]=MGO.GetNo(C3.gameObject.name);
		
		this.gameObject.renderer.material.name=C3.gameObject.name;
		
	}
}
