using UnityEngine;

public class Test : MonoBehaviour 
{
	public Material mat;
	// Use this for initialization
	void Start () 
	{
		mat.color = new Color(mat.color.r , mat.color.g , mat.color.b , 1.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		print(mat.color.a);
		// Alpha drops 0.01 per frame, so a full fade from 1 takes about 100 frames.
		if(mat.color.a > 0.0f)
		{
			mat.color = new Color(mat.color.r , mat.color.g , mat.color.b , mat.color.a - 0.01f);
		}
	}
}
