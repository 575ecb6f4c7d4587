/*
 * Moves the player ship each physics step. While start_engine is on, vertical velocity follows
 * speed.y. speed.y eases toward a target built from MainGameScript.actual_engine and the slider
 * value, and speed.x both tilts the ship and pushes it sideways. With button_controls, speed.x is
 * left as it is; with accelerometer_conrols it is read from device tilt and bounded by
 * actual_handling. When the engine is off, vertical velocity decays toward zero.
 */
using UnityEngine;

public class ShipControl : MonoBehaviour 
{	
	//control variables
	public bool button_controls;
	public bool accelerometer_conrols;
	public bool start_engine = false;
	public float ship_rotation;
	public GameObject slider_object;
	private DraggableGUIElement slider;
	
	public float current_engine_speed;
	public Sprite2D speed_needle;
	
	//player ship speed
	public Vector2 speed = new Vector2(0,0);
	
	public MainGameScript main_script;
	
	void Start () 
	{
		//get the slider to retrieve speed value
		slider = slider_object.GetComponent<DraggableGUIElement>();
		//access main script to get the current speed
		main_script = GameObject.Find("Main").GetComponent<MainGameScript>();		
	}
	
	void FixedUpdate () 
	{	
		
		
		if(start_engine)	
		{
			rigidbody2D.velocity = new Vector3(rigidbody2D.velocity.x, speed.y, 0);	//increase velocity
		}				
		else
		{
			// Engine off: vertical velocity moves 1.9·dt of the way toward zero each step, while
			// horizontal velocity is kept.
			rigidbody2D.velocity = Vector3.Lerp (rigidbody2D.velocity, new Vector3(rigidbody2D.velocity.x, 0 , 0), 1.9f * Time.deltaTime);
		}
	
		
		if(button_controls)
		{
			
			if(start_engine)
			{
				//if the slide has value 0 the speed is 0.1
				float engine_speed = (main_script.actual_engine * slider.value / 10) + 0.1f;				
					
				// The Lerp target keeps speed.x, so only speed.y eases toward engine_speed,
				// closing 0.15·dt of the gap each step.
				speed = Vector2.Lerp (speed, new Vector2(speed.x, engine_speed), 0.15f * Time.deltaTime) ;			
				ship_rotation = 10 * -speed.x;
				// Tilt is opposite to sideways speed: speed.x 4 gives -40, which is clamped to -30
				// degrees.
				ship_rotation = Mathf.Clamp(ship_rotation, -30, 30);
				
				Quaternion rot = Quaternion.Euler(0, 0, ship_rotation);
				
				transform.rotation = Quaternion.Slerp (transform.rotation, rot, 3 * Time.deltaTime);
				
				rigidbody2D.AddForce(Vector2.right * 2.5f * speed.x);
			}			
		}
		else if(accelerometer_conrols)
		{
				if(start_engine)
				{
					float engine_speed = (main_script.actual_engine * slider.value / 10) + 0.1f;	
					
					// Example: tilt x 0.5 gives 5; with actual_handling 0.3 the bound is ±3, so
					// speed.x becomes 3.
					speed.x = Mathf.Clamp(Input.acceleration.x * 10 , -(main_script.actual_handling * 10), (main_script.actual_handling * 10) );
						
					speed = Vector2.Lerp (speed, new Vector2(speed.x, engine_speed), 0.15f * Time.deltaTime);
					Debug.Log(speed.x);
					ship_rotation = 10 * -speed.x;
					ship_rotation = Mathf.Clamp(ship_rotation, -30, 30);
					
					Quaternion rot = Quaternion.Euler(0, 0, ship_rotation);
					
					transform.rotation = Quaternion.Slerp (transform.rotation, rot, 3 * Time.deltaTime);
					rigidbody2D.AddForce(Vector2.right * 2.5f * speed.x);
						
				}			
		}
		
			
	}
}
