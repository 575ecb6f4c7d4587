using UnityEngine;

// This script is used for each one of the airplanes.
public class airplane_behaviour : MonoBehaviour {
	public GameObject SpaceShip;
	public MainGameScript main_script;
	
	// Particle Systems
	public GameObject explosion_prefab;
	
	// Dangersign
	private float dangerSign_size;
	
	// SFX
	public AudioClip explosion_fx;
	
	// Global Variables
	private Vector3 start_position;
	private Vector3 start_localscale;
	
	// Local Variables
	private float random_velocity;
	private int random_texture;
	private SpriteRenderer airplane_sprite_renderer;
	
	// Dangersign GameObject Needs
	public GameObject dangersign_prefab;
	public GameObject actual_signObject;
	
	// Script for Meters
	private Gauges meters_script;
	
	// Textures for Game
	private int rotation;
	public Sprite texture_1;
	public Sprite texture_2;
	public Sprite texture_3;
	public Sprite texture_4;
	public Sprite texture_5;
	
	// Global Variables
	private Vector3 screenCord;
	private float change_pos;
	
	// Boolean
	private bool once; // For something to happen once.
	
	// function that is called every time this game object is instantiated.
	void OnEnable() {
		// Set here, not in Start, because OnEnable runs first on the first activation.
		// Top-right corner of the view in world units. -screenCord.x is used as the left edge,
		// which holds only while the camera is centred on x = 0.
		screenCord = Camera.main.ScreenToWorldPoint (new Vector3 (Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
		// Half the sprite width, so the plane is recycled only once it is fully outside the view.
		// For example, screenCord.x 5 and width 2 recycle past x 6 or -6.
		change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
		// Looked up here rather than in Start because OnEnable runs first, and setAirplane below
		// already reads main_script.distance_metric.
		main_script = GameObject.Find("Main").GetComponent<MainGameScript>();
		
		transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);
		start_position = transform.position;
		start_localscale = transform.localScale;
		
		transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);
		// Cleared so setAirplane applies its push again.
		once = false;
		setAirplane();
	}

	// Use this for initialization
	void Start () {
		SpaceShip = GameObject.Find("SpaceShip");
		
		meters_script = GameObject.Find("Main").GetComponent<Gauges>();
		
		dangerSign_size = dangersign_prefab.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
	}
	
	// When the game restarts, I have to re-set the airplane.
	public void setAirplane() {
		airplane_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
		
		rotation = Random.Range(0, 2);
		random_velocity  = Random.Range(0.06f, 0.1f);
		// The int Range excludes its upper bound: 1 to 4 here, and 0 or 1 for rotation above.
		random_texture = Random.Range(1, 5);
		
		// Appropriate sprite.
		if (main_script.distance_metric < 80) {
			// Below 80 on distance_metric one of the four sprites is picked. From 80 on, every
			// plane uses texture_5.
			switch (random_texture) {
			case 1:
				airplane_sprite_renderer.sprite = texture_1;
				break;
			case 2:
				airplane_sprite_renderer.sprite = texture_2;
				break;
			case 3:
				airplane_sprite_renderer.sprite = texture_3;
				break;
			case 4:
				airplane_sprite_renderer.sprite = texture_4;
				break;
			}
		} else if (main_script.distance_metric >= 80) {
			airplane_sprite_renderer.sprite = texture_5;
		}
		
		// Makes the airplane move towards a certain side, and makes the direction of the sprite change so that the airplane looks like it's showing its front.
		if (rotation == 0) {
			if (!once) {
				// Positive x scale goes with the rightward push and is mirrored for the leftward
				// one, so the sprite faces its travel direction.
				transform.localScale = new Vector3(0.9f, 0.9f, 1);
				
				
				rigidbody2D.AddForceAtPosition(new Vector2(random_velocity, 0), transform.position);
				
				once = true;
			}
		} else if (rotation == 1) {
			if (!once) {
				transform.localScale = new Vector3(-0.9f, 0.9f, 1);
				
				rigidbody2D.AddForceAtPosition(new Vector2(-random_velocity, 0), transform.position);
				
				once = true;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// The comparisons are strict because off_screen parks the plane exactly on this boundary,
		// so it is not recycled again on the next frame.
		if (transform.position.x < -screenCord.x - change_pos || transform.position.x > screenCord.x + change_pos) {
			once = false;
			off_screen ();
		}
	}
	
	// function makes the game object used for this script off screen, so that it doesn't appear in the game view.
	void off_screen() {
		// Zeroed before setAirplane so the new push starts from rest instead of adding to the old
		// speed.
		rigidbody2D.velocity = new Vector3(0, 0, 0);
		setAirplane();
		if (rotation == 0) {
			// rotation 0 moves right, so the plane re-enters from the left. The sign's centre is
			// half its width inside the edge, so the sign sits just within view.
			transform.position = new Vector3(-screenCord.x - change_pos, transform.position.y, transform.position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
		} else if (rotation == 1) {
			transform.position = new Vector3(screenCord.x + change_pos, transform.position.y, transform.position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
		}
	}
	
	// function is called when an object collides with another one
	void OnCollisionEnter2D(Collision2D col) {
		// Matches by exact GameObject name, so renaming the player object stops hits from
		// registering.
		if (col.gameObject.name == "SpaceShip") { // only if the game object that is colliding with this is rocky, which is the player, the object will do this.
			// Each obstacle passes its own amount to healthbar: 40 for planes.
			meters_script.healthbar(40);
			
			// GetInt returns 0 for a missing key, so sound plays by default. Any value other than
			// 0 or 1 mutes it.
			if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
				AudioSource.PlayClipAtPoint(explosion_fx, transform.position);
			}
			Instantiate(explosion_prefab, new Vector3(transform.position.x, transform.position.y, start_position.z), Quaternion.identity);
			gameObject.SetActive(false);
		}
	}
}
