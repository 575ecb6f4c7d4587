/*
 * Keeps a pickup item ahead of the player's ship. It starts at a random x inside the screen width,
 * and once the ship has passed it, it moves back up above the ship. When it touches the ship it
 * jumps further up and calls the Gauges on the Main object for fuel or health, chosen by its own
 * object name.
 */
using UnityEngine;

public class item_pickup : MonoBehaviour {

	public Gauges gauge_script;
	public MainGameScript main_script;
	public Vector3 screenCord;
	public float change_pos;

	public GameObject Spaceship;
	// Use this for initialization
	void Start () {

		// Top-right corner of the camera view in world units, taken once at start; its x serves as
		// the half-width for random placement.
		screenCord = Camera.main.ScreenToWorldPoint(new Vector3(Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
		// Half the sprite width is taken off each edge so the whole sprite stays on screen;
		// screenCord.x 5 and width 1 give x between -4.5 and 4.5.
		change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x / 2;
		transform.position = new Vector3(Random.Range(-screenCord.x + change_pos, screenCord.x - change_pos),gameObject.transform.position.y,0);
		gauge_script = GameObject.Find("Main").GetComponent<Gauges>();
		main_script = GameObject.Find("Main").GetComponent<MainGameScript>();
		Spaceship = main_script.spaceship;

	}

	
	// Update is called once per frame
	void Update () {

		// More than 8 units below the ship counts as passed, so the item is reused 35 units above
		// the ship instead of being destroyed.
		if (Spaceship.transform.position.y > gameObject.transform.position.y + 8)
		{
			gameObject.transform.position = new Vector3(Random.Range(-screenCord.x + change_pos, screenCord.x - change_pos), Spaceship.transform.position.y + 35,0);
		}

	}

	void OnTriggerEnter2D (Collider2D col)
		{
		     // Only the collider with this exact name counts; the item moves 45 units above its
		     // own y before the bonus is applied.
		     if (col.name == "space_!")
			 {

				if (gameObject.name == "fuel_item")
				{
				 gameObject.transform.position = new Vector3(Random.Range(-screenCord.x + change_pos, screenCord.x - change_pos),gameObject.transform.position.y + 45,0);
				 gauge_script.bonus_fuel();
			    }

				if (gameObject.name == "health_item")
				{
				 gameObject.transform.position = new Vector3(Random.Range(-screenCord.x + change_pos, screenCord.x - change_pos),gameObject.transform.position.y + 45,0);
				 gauge_script.bonus_health();
			    }
			 }

		}
}
