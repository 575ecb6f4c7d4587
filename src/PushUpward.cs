using UnityEngine;

public class PushUpward : MonoBehaviour 
{

	void Start () 
	{
		
		// Pushes the body upward once at start. Needs a Rigidbody2D.
		gameObject.rigidbody2D.AddForce(new Vector2(0,250));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
