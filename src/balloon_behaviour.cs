using UnityEngine;

// This script is used for each one of the balloons.
public class balloon_behaviour : MonoBehaviour {
	public GameObject SpaceShip;
	
	// Global Variables
	private Vector3 start_position;
	
	// Local Variables
	private int rotation;
	
	// Dangersign GameObject Needs
	public GameObject dangersign_prefab;
	private float dangerSign_size;
	public GameObject actual_signObject;
	
	// Particle System
	public GameObject explosion_prefab;
	
	// SFX
	public AudioClip explosion_fx;
	
	// Local Variables
	private float random_velocity;
	private int random_texture;
	private Gauges meters_script;
	private SpriteRenderer balloon_sprite_renderer;
	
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
		// The range includes the half-width margin on each side.
		transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), transform.position.y, start_position.z);
		start_position = transform.position;
		
		// Only start_position.z is read later. x is randomised again here.
		transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), transform.position.y, start_position.z);
		// Cleared so setBalloon applies its push again.
		once = false;
		setBalloon();
	}

	// Use this for initialization
	void Start () {
		SpaceShip = GameObject.Find("SpaceShip");
		
		meters_script = GameObject.Find("Main").GetComponent<Gauges>();
		
		balloon_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
		
		dangerSign_size = dangersign_prefab.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
	}

	// Update is called once per frame
	void Update () {
		if (transform.position.x < -screenCord.x - change_pos || transform.position.x > screenCord.x + change_pos) {
			once = false;
			off_screen ();
		}
	}
	
	// When the game restarts, I have to re-set the balloon.
	public  void setBalloon() {
		// Fetched again here because OnEnable calls setBalloon before Start assigns
		// balloon_sprite_renderer.
		balloon_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
		
		rotation = Random.Range(0, 2);
		// A much smaller push than planes get (0.06 to 0.1), so balloons drift slowly across.
		random_velocity  = Random.Range(0.02f, 0.027f);
		// Upper bound excluded: 1 to 4, one for each of the four sprites.
		random_texture = Random.Range(1, 5);
		
		// random number that determines which sprite will be used.
		switch (random_texture) {
		case 1:
			balloon_sprite_renderer.sprite = texture_1;
			break;
		case 2:
			balloon_sprite_renderer.sprite = texture_2;
			break;
		case 3:
			balloon_sprite_renderer.sprite = texture_3;
			break;
		case 4:
			balloon_sprite_renderer.sprite = texture_4;
			break;
		}
		
		// Makes the balloon move towards a certain side.
		if (rotation == 0) {
			if (!once) {
				// Unlike the plane, the balloon's scale is not mirrored for either direction.
				rigidbody2D.AddForceAtPosition(new Vector2(random_velocity, 0), transform.position);
				once = true;
			}
		} else if (rotation == 1) {
			if (!once) {
				rigidbody2D.AddForceAtPosition(new Vector2(-random_velocity, 0), transform.position);
				once = true;
			}
		}
	}

	// function makes the game object used for this script off screen, so that it doesn't appear in the game view.
	void off_screen() {
		// Zeroed before the new push so speed does not build up across crossings.
		rigidbody2D.velocity = new Vector3(0, 0, 0);
		setBalloon();
		if (rotation == 0) {
			// Parked exactly on the recycle boundary. Update's strict comparison keeps it from
			// recycling again at once.
			transform.position = new Vector3(-screenCord.x - change_pos, transform.position.y, start_position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;
		} else if (rotation == 1) {
			transform.position = new Vector3(screenCord.x + change_pos, transform.position.y, start_position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;
		}
	}
	
	// function is called when an object collides with another one
	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.name == "SpaceShip") { // only if the game object that is colliding with this is rocky, which is the player, the object will do this.
			// A balloon hit passes 30 to healthbar.
			meters_script.healthbar(30);
			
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
