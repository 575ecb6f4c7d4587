/*
 * Spawns enemies relative to the ship found by name in Awake. Each side-entry spawn method
 * instantiates its prefab a fixed height above the ship's current y. It places the enemy on the
 * left (x -6) for direction 1 or the right (x 6) for direction -1, then applies one horizontal
 * force of that kind's speed field. Birds instead appear 20 above the ship at a random x with no
 * force. Update keeps pushing the newest meteor along its horizontal direction every frame.
 */
using UnityEngine;

public class enemy_spawn : MonoBehaviour {
	
	public GameObject ufo_enemy_prefab;
	/// <summary>
	/// Each *_object field holds the latest instance of its kind and is overwritten on the next
	/// spawn. Only meteor_enemy_object is read again, by Update.
	/// </summary>
	private GameObject ufo_enemy_object;
	
	public GameObject airplane_enemy_prefab;
	private GameObject airplane_enemy_object;
	
	public GameObject zeppelin_enemy_prefab;
	private GameObject zeppelin_enemy_object;
	
	public GameObject balloon_enemy_prefab;
	private GameObject balloon_enemy_object;
	
	public GameObject helicopter_enemy_prefab;
	private GameObject helicopter_enemy_object;
	
	public GameObject bird_enemy_prefab;
	private GameObject bird_enemy_object;
	
	public GameObject meteor_enemy_prefab;
	private GameObject meteor_enemy_object;
	
	//speeds
	public float bird_speed;
	public float helicopter_speed;
	public float balloon_speed;
	public float zeppelin_speed;
	public float airplane_speed;
	public float meteorite_speed;
	public float ufo_speed;
	
	//spaceship
	GameObject Spaceship;
	

	void Awake()
	{
		
		// Awake runs before Start for objects in the loaded scene, so Spaceship is ready when
		// their Start calls a spawn method.
		Spaceship = GameObject.Find("SpaceShip");
	}

	void Start () 
	{	
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A destroyed meteor tests false, so no force is applied once it is gone.
		if(meteor_enemy_object)
		{
			// Adds (±10, 1) every frame in the direction the meteor already moves, so it keeps
			// accelerating; with x velocity exactly 0 it gets no push.
			if(meteor_enemy_object.rigidbody2D.velocity.x > 0)
			{
				meteor_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(10,1), meteor_enemy_object.transform.position);	
			}
			else if(meteor_enemy_object.rigidbody2D.velocity.x < 0)
			{
				meteor_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(-10,1), meteor_enemy_object.transform.position);	
			}
		}
	}
	
	public void spawn_meteor(int direction)
	{
		// Meteors start 8 above the ship: ship y 12 gives y 20, with initial force (±10, 1). Any
		// direction other than 1 or -1 spawns nothing, as in the other side-entry methods.
		if(direction == 1)
		{
			meteor_enemy_object = Instantiate(meteor_enemy_prefab, new Vector3(-6, Spaceship.transform.position.y + 8,1), Quaternion.identity) as GameObject;
			meteor_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(10,1), meteor_enemy_object.transform.position);
		}
		else if(direction == -1)
		{
			meteor_enemy_object = Instantiate(meteor_enemy_prefab, new Vector3(6, Spaceship.transform.position.y + 8,1), Quaternion.identity) as GameObject;	
			meteor_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(-10,1), meteor_enemy_object.transform.position);
		}
	}
	
	public void spawn_bird(int direction)
	{
		// Direction 1 and 0 do the same here; unlike the other methods, -1 spawns nothing.
		if(direction == 1)
		{
			// Random.Range with ints gives x from -6 to 5, and no force is added here.
			bird_enemy_object = Instantiate(bird_enemy_prefab, new Vector3(Random.Range(-6,6), Spaceship.transform.position.y + 20,1), Quaternion.identity) as GameObject;
		}
		else if(direction == 0)
		{
			bird_enemy_object = Instantiate(bird_enemy_prefab, new Vector3(Random.Range(-6,6), Spaceship.transform.position.y + 20,1), Quaternion.identity) as GameObject;
		}
	}
	
	public void spawn_helicopter(int direction)
	{
		if(direction == 1)
		{
			// Helicopter, balloon, zeppelin, airplane and ufo all enter 2 above the ship. The
			// force is applied once, so each speed field sets a single push at spawn and is not
			// kept up afterwards.
			helicopter_enemy_object = Instantiate(helicopter_enemy_prefab, new Vector3(-6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;
			helicopter_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(helicopter_speed,0), helicopter_enemy_object.transform.position);
		}
		else if(direction == -1)
		{
			helicopter_enemy_object = Instantiate(helicopter_enemy_prefab, new Vector3(6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;	
			helicopter_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(-helicopter_speed,0), helicopter_enemy_object.transform.position);
		}
	}
	
	public void spawn_balloon(int direction)
	{
		if(direction == 1)
		{
			balloon_enemy_object = Instantiate(balloon_enemy_prefab, new Vector3(-6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;
			balloon_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(balloon_speed,0), balloon_enemy_object.transform.position);
		}
		else if(direction == -1)
		{
			balloon_enemy_object = Instantiate(balloon_enemy_prefab, new Vector3(6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;	
			balloon_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(-balloon_speed,0), balloon_enemy_object.transform.position);
		}
	}
	
	public void spawn_zeppelin(int direction)
	{
		if(direction == 1)
		{
			// Zeppelins use z -1, while every other kind uses z 1.
			zeppelin_enemy_object = Instantiate(zeppelin_enemy_prefab, new Vector3(-6, Spaceship.transform.position.y + 2,-1), Quaternion.identity) as GameObject;
			zeppelin_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(zeppelin_speed,0), zeppelin_enemy_object.transform.position);
		}
		else if(direction == -1)
		{
			zeppelin_enemy_object = Instantiate(zeppelin_enemy_prefab, new Vector3(6, Spaceship.transform.position.y + 2,-1), Quaternion.identity) as GameObject;	
			zeppelin_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(-zeppelin_speed,0), zeppelin_enemy_object.transform.position);
		}
	}
	
	public void spawn_airplane(int direction)
	{
		if(direction == 1)
		{
			airplane_enemy_object = Instantiate(airplane_enemy_prefab, new Vector3(-6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;
			airplane_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(airplane_speed,0), airplane_enemy_object.transform.position);
		}	
		else if(direction == -1)
		{
			airplane_enemy_object = Instantiate(airplane_enemy_prefab, new Vector3(6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;	
			airplane_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(-airplane_speed,0), airplane_enemy_object.transform.position);
		}
	}
	
	public void spawn_ufo(int direction)
	{
		if(direction == 1)
		{
			ufo_enemy_object = Instantiate(ufo_enemy_prefab, new Vector3(-6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;
			ufo_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(ufo_speed,0), ufo_enemy_object.transform.position);
		}
		else if(direction == -1)
		{
			ufo_enemy_object = Instantiate(ufo_enemy_prefab, new Vector3(6, Spaceship.transform.position.y + 2,1), Quaternion.identity) as GameObject;	
			ufo_enemy_object.rigidbody2D.AddForceAtPosition(new Vector2(-ufo_speed,0), ufo_enemy_object.transform.position);
		}
	}
}
