/*
 * Subscribes to the Sprite2D on this object and logs each of its four mouse events; Start throws
 * if none is attached.
 */
using UnityEngine;

public class Try : MonoBehaviour 
{
	void Start () 
	{
		Sprite2D sprite2D = gameObject.GetComponent<Sprite2D>();
		sprite2D.mouseDown += mousedown;
		sprite2D.mouseUp += mouseup;
		sprite2D.mouseOver += mouseover;
		sprite2D.mouseOut += mouseout;
	}
	
	void mousedown(){Debug.Log("bloke mousedown");}
	void mouseup(){Debug.Log("bloke mouseup");}
	void mouseover(){Debug.Log("bloke mouseover");}
	void mouseout(){Debug.Log("bloke mouseout");}
	
	void Update () 
	{
	}
}
