/*
 * Spawns one fuel_item at x 2 and z 1, ten units above SpaceShip's height, on each frame that
 * generate is set.
 */
using UnityEngine;
 
public class spawn_items : MonoBehaviour {
	
	public Transform fuel_item;
	public GameObject spaceship;
	GameObject fuelitem;
	
	public bool generate;

	// Use this for initialization
	void Start () {
	
		spaceship=GameObject.Find("SpaceShip");
	
	}
	
	void Update () {
		if(generate)
		{
			fuelitem=Instantiate(fuel_item,new Vector3(2,spaceship.transform.position.y+10,1),Quaternion.identity) as GameObject;
	
			
		}
		// Cleared every frame, so setting generate once gives a single spawn.
		generate=false;
	}
	

}
