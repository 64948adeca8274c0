using UnityEngine;

/// <summary>
/// Static flag shared with VampireCharGenerate; clicks on Ready are ignored until it is true.
/// </summary>
public class DeactiveReadyGo : MonoBehaviour {
	
	public static bool scaleAnimisOver;
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	
	/// <summary>
	/// Not called here; it must be invoked from elsewhere, such as an animation event, to set the
	/// flag.
	/// </summary>
	void CheckScaleOverFun()
	{
		scaleAnimisOver=true;
	}
}
