/*
 * While spawn is set, Update instantiates one enemy_1 at x 4, 10 above the ship, pushes it
 * slightly left, then clears spawn.
 */
using UnityEngine;

public class enemy_spawn_1 : MonoBehaviour 
{
	
	public Transform enemy_1;
	public Transform new_object;
	public GameObject spaceship;
	public bool spawn;

	void Start () 
	{
		spaceship = GameObject.Find("SpaceShip");	
	}
	
	void Update () 
	{
		if(spawn)
		{
			new_object = Instantiate(enemy_1, new Vector3(4,spaceship.transform.position.y + 10,1), Quaternion.identity) as Transform;
			new_object.rigidbody2D.AddForce(Vector2.right * (-0.4f * Time.deltaTime));
			spawn = false;
		}
	}
}
