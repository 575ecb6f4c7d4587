/*
 * Scales the object on both axes by screen width over 1024, so a 1024-wide screen keeps scale 1,
 * and logs that width beside the sprite's bounds width times 100.
 */
using UnityEngine;

public class ora_test : MonoBehaviour 
{
	public GameObject dial;

	private float screen_width, screen_height, texture_width, texture_height,texture_w,textur_h;
		
	void Start () 
	{
		screen_width 	= Screen.width;
		screen_height 	= Screen.height;
		
		texture_width 	= gameObject.GetComponent<SpriteRenderer>().bounds.size.x * 100;
		texture_height 	= gameObject.GetComponent<SpriteRenderer>().bounds.size.y * 100;
		
		
		gameObject.transform.localScale = new Vector3(screen_width/1024 , screen_width/1024, 1);
		
		Debug.Log(screen_width+" "+texture_width);
	}
	
	// Update is called once per frame
	void Update () 
	{	
		
	}
	
	
}
