using UnityEngine;

// This script is used for each one of the meteorites.
public class meteorite_behaviour : MonoBehaviour {
	public GameObject SpaceShip;
	
	// Global Variables
	private Vector3 start_position;
	
	// Local Variables
	private int rotation;
	
	// Particle Systems
	public GameObject explosion_prefab;
	
	// SFX
	public AudioClip explosion_fx;
	
	public GameObject dangersign_prefab;
	private float dangerSign_size;
	public GameObject actual_signObject;
	
	// Local Variables
	private float random_velocity;
	private int random_texture;
	private Gauges meters_script;
	private SpriteRenderer meteorite_sprite_renderer;
	
	// Textures for Game
	public Sprite texture_1;
	public Sprite texture_2;
	public Sprite texture_3;
	public Sprite texture_4;
	
	// Global Variables
	private Vector3 screenCord;
	private float change_pos;
	
	// Boolean
	private bool once; // For something to happen once.
	
	// function that is called every time this game object is instantiated.
	void OnEnable() {
		// Set here, not in Start, because OnEnable runs first on the first activation.
		screenCord = Camera.main.ScreenToWorldPoint (new Vector3 (Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
		change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
		// Setup
		transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);
		// Only start_position.z is read later, since setMeteorite moves the meteorite to an edge
		// anyway.
		start_position = transform.position;
		
		transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);
		once = false;
		setMeteorite();
	}

	// Use this for initialization
	void Start () {
		// Setup
		SpaceShip = GameObject.Find("SpaceShip");
		meters_script = GameObject.Find("Main").GetComponent<Gauges>();
		
		meteorite_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
		
		// Overwrites the value OnEnable recorded, because Start runs after the first OnEnable.
		start_position = transform.position;
		
		dangerSign_size = dangersign_prefab.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.x < -screenCord.x - change_pos || transform.position.x > screenCord.x + change_pos) {
			once = false;
			off_screen();
		}
	}
	
	// When the game restarts, I have to re-set the meteorite.
	public void setMeteorite() {
		// Fetched here because OnEnable calls this before Start.
		meteorite_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
		
		// A small spin for each setup. off_screen zeroes angular velocity first, so the spins do
		// not add up.
		rigidbody2D.AddTorque(0.01f);
		rotation = Random.Range(0, 2);
		// Upper bound excluded: 1 to 4, one for each of the four sprites.
		random_texture = Random.Range(1, 5);

		// random number that determines which sprite will be used.
		switch (random_texture) {
		case 1:
			meteorite_sprite_renderer.sprite = texture_1;
			break;
		case 2:
			meteorite_sprite_renderer.sprite = texture_2;
			break;
		case 3:
			meteorite_sprite_renderer.sprite = texture_3;
			break;
		case 4:
			meteorite_sprite_renderer.sprite = texture_4;
			break;
		}
		
		// Makes the meteorite move towards a certain side.
		if (rotation == 0) {
			if (!once) {
				// Moves the meteorite itself to the left edge at its grandparent's height, so a
				// grandparent transform is required.
				transform.position = new Vector3(-screenCord.x - change_pos, transform.parent.transform.parent.transform.position.y, start_position.z);
				transform.localScale = new Vector3(0.8f, 0.8f, 1);
				// A fixed push of 1, not random: rotation 0 goes right, 1 goes left.
				rigidbody2D.AddForceAtPosition(new Vector2(1, 0), transform.position);
				once = true;
			}
		} else if (rotation == 1) {
			if (!once) {
				transform.position = new Vector3(screenCord.x + change_pos, transform.parent.transform.parent.transform.position.y, start_position.z);
				transform.localScale = new Vector3(-0.8f, 0.8f, 1);
				rigidbody2D.AddForceAtPosition(new Vector2(-1, 0), transform.position);
				once = true;
			}
		}
	}

	// function makes the game object used for this script off screen, so that it doesn't appear in the game view.
	void off_screen() {
		rigidbody2D.angularVelocity = 0;
		rigidbody2D.velocity = new Vector3(0, 0, 0);
		// Disabling and re-enabling re-runs OnEnable, which clears once and calls setMeteorite to
		// pick a new sprite, side and edge position.
		gameObject.SetActive(false);
		gameObject.SetActive(true);
		// Read after the re-enable, so the sign matches the side just chosen.
		if (rotation == 0) {
			
			// The sign's centre is half its width inside the left edge, at the grandparent's
			// height.
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, transform.parent.transform.parent.transform.position.y, start_position.z), Quaternion.identity) as GameObject;
		} else if (rotation == 1) {
			
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, transform.parent.transform.parent.transform.position.y, start_position.z), Quaternion.identity) as GameObject;
		}
	}
	
	// function is called when an object collides with another one
	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.name == "SpaceShip") { // only if the game object that is colliding with this is rocky, which is the player, the object will do this.
			// A meteorite hit passes 65, the largest amount of any obstacle.
			meters_script.healthbar(65);
			// A missing Volume_Music key reads as 0, so sound plays unless the value is something
			// other than 0 or 1.
			if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
				AudioSource.PlayClipAtPoint(explosion_fx, transform.position);
			}
			Instantiate(explosion_prefab, new Vector3(transform.position.x, transform.position.y, start_position.z), Quaternion.identity);
			gameObject.SetActive(false);
		}
	}
}
