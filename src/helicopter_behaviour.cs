using UnityEngine;

// This script is used for each one of the helicopters.
public class helicopter_behaviour : MonoBehaviour {
	private Animator helicopter_animator;
	
	// Particle Systems
	public GameObject explosion_prefab;
	
	// SFX
	public AudioClip explosion_fx;
	
	public GameObject dangersign_prefab;
	private float dangerSign_size;
	public GameObject actual_signObject;
	public GameObject SpaceShip;
	
	// Global Variables
	private Vector3 start_position;
	private Vector3 start_localscale;
	
	// Local Variables
	private float random_velocity;
	private Gauges meters_script;
	
	// Local Variables
	private int rotation;
	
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
		transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), transform.position.y, -2);
		// start_position keeps the first random x and this y. Its y is where off_screen later
		// places the warning sign.
		start_position = transform.position;
		start_localscale = transform.localScale;
		
		// z is forced to -2 on every enable. The warning sign uses the same depth.
		transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), transform.position.y, -2);
		// Cleared so setHelicopter applies its push again.
		once = false;
		setHelicopter();
	}
	

	// Use this for initialization
	void Start () {
		// If the player mutes the music in the options menu, the sound of the helicopter rotating will also mute.
		if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
			// Read only here, so changing Volume_Music later leaves this AudioSource as it was.
			gameObject.GetComponent<AudioSource>().mute = false;
		} else {
			gameObject.GetComponent<AudioSource>().mute = true;
		}
		
		// Setup
		SpaceShip = GameObject.Find("SpaceShip");
		
		meters_script = GameObject.Find("Main").GetComponent<Gauges>();
		
		change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
		
		dangerSign_size = dangersign_prefab.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
	}

	// Update is called once per frame
	void Update () {
		if (transform.position.x < -screenCord.x - change_pos || transform.position.x > screenCord.x + change_pos) {
			once = false;
			off_screen();
		}
		
		Debug.Log(rigidbody2D.velocity.x);
		Debug.Log(rotation);
	}
	
	// When the game restarts, I have to re-set the helicopter.
	public void setHelicopter() {
		// Fetched here because OnEnable calls this before Start. The animator speed set at the end
		// is the push times 10, so 0.08 gives 0.8.
		helicopter_animator = gameObject.GetComponent<Animator>();
		
		// 1 or 2 here, unlike the 0 or 1 used by the other obstacles: 1 pushes left, 2 pushes
		// right.
		rotation = Random.Range(1, 3);
		// Zeroed here because off_screen does not clear velocity itself.
		rigidbody2D.velocity = new Vector3(0, 0, 0);
		random_velocity = Random.Range(0.075f, 0.1f);
		
		// Makes the helicopter move towards a certain side, and makes the direction of the sprite change so that the helicopter looks like it's showing its front.
		
		if (rotation == 1) {
			if (!once) {
				// The direction-to-scale mapping is the reverse of the plane's: positive scale
				// goes with the leftward push.
				transform.localScale = new Vector3(0.35f, 0.35f, 1);
				
				rigidbody2D.velocity = new Vector3(0, 0, 0); // fixes a bug, where velocity that wasn't 0 was being added.
				
				rigidbody2D.AddForce(Vector2.right * -random_velocity);
				once = true;
			}
		}
		
		if (rotation == 2) {
			if (!once) {
				transform.localScale = new Vector3(-0.35f, 0.35f, 1);
				
				rigidbody2D.velocity = new Vector3(0, 0, 0); // fixes a bug, where velocity that wasn't 0 was being added.
				
				rigidbody2D.AddForce(Vector2.right * random_velocity);
				once = true;
			}
		}
		
		// speed at which the propeller above the helicopter spins
		helicopter_animator.speed = random_velocity * 10;
	}

	
	// function makes the game object used for this script off screen, so that it doesn't appear in the game view.
	void off_screen() {
		
		setHelicopter();
		
		if (rotation == 1) {
			// rotation 1 moves left, so the helicopter re-enters from the right edge. The sign's y
			// is start_position.y, not the current y.
			transform.position = new Vector3(screenCord.x + change_pos, transform.position.y, start_position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, start_position.y, -2), Quaternion.identity) as GameObject;
		} else if (rotation == 2) {
			transform.position = new Vector3(-screenCord.x - change_pos, transform.position.y, start_position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, start_position.y, -2), Quaternion.identity) as GameObject;
		}
	}
	
	// function is called when an object collides with another one
	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.name == "SpaceShip") { // only if the game object that is colliding with this is rocky, which is the player, the object will do this.
			// A helicopter hit passes 25 to healthbar.
			meters_script.healthbar(25);
			// Deactivating does not end this method. The sound and explosion below still run at
			// the last position.
			gameObject.SetActive(false);
			
			// A missing Volume_Music key reads as 0, so sound plays unless the value is something
			// other than 0 or 1.
			if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
				AudioSource.PlayClipAtPoint(explosion_fx, transform.position);
			}
			Instantiate(explosion_prefab, new Vector3(transform.position.x, transform.position.y, start_position.z), Quaternion.identity);
		}
	}
}
