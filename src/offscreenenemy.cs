/*
 * Removes an enemy when it leaves the background or hits the ship, and each time asks the
 * enemy_spawn on Main for a replacement. A meteor leaves an explosion on impact and a bird costs
 * health.
 */
using UnityEngine;

public class offscreenenemy : MonoBehaviour {
	
	public GameObject explosion_prefab;
    Vector3 pos;
	public Gauges meters_script;

	void FixedUpdate () {

	// Caches the position each physics step so the explosion appears where the meteor was at the
	// last step.
	pos = transform.position;
	}

	void Start () {
	meters_script = GameObject.Find("Main").GetComponent<Gauges>();
	}

	void OnTriggerExit2D  (Collider2D col) {
	if (col.tag == "BackGround" || col.name == "back_0")
		    {
		    Destroy(this.gameObject);			
		    GameObject.Find("Main").GetComponent<enemy_spawn>().spawn_bird(Random.Range(0,1));
		   }
    }

	 void OnCollisionEnter2D  (Collision2D col) {
	 		if (col.gameObject.name == "SpaceShip") {
			if (this.gameObject.name == "meteor_enemy(Clone)") {
	 		Instantiate(explosion_prefab, pos, Quaternion.identity);
		    Destroy(this.gameObject);
			}
			if (this.gameObject.name == "bird_enemy(Clone)" || this.gameObject.name == "bird_enemy") {
			    rigidbody2D.AddTorque(5);
				gameObject.rigidbody2D.gravityScale = 0.5f;
	    		meters_script.healthbar(20f);

	 		}
	 		Destroy(this.gameObject);
		    GameObject.Find("Main").GetComponent<enemy_spawn>().spawn_bird(Random.Range(0,1));
		   }
    }
}
