/*
 * Sets material _Cutoff from mouse x: 0 at left, 1 at right.
 */
using UnityEngine;

public class test : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	}
	
	void Update () 
	{
		gameObject.renderer.material.SetFloat("_Cutoff", Mathf.InverseLerp(0.5f,Screen.width,Input.mousePosition.x));
	}
}
