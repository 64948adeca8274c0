/*
 * When something enters this trigger, its name is passed to GetNo, the result is written to
 * storeobjects[2], and the name becomes this material's name.
 */
using UnityEngine;

public class Testfor_Collide_03 : MonoBehaviour
{
	GameObject MainGameScriptGO;
	MainGameFunctionality MGO;
	// Use this for initialization
	void Start () 
	{
		MainGameScriptGO=GameObject.Find("GameCode");
		MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();
	}

	void OnTriggerEnter(Collider C2)
	{
		MGO.storeobjects[2]=MGO.GetNo(C2.gameObject.name);
		
		this.gameObject.renderer.material.name=C2.gameObject.name;
		
	}
}
