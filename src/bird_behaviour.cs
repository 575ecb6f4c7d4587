using UnityEngine;

// This script is used for each one of the birds.
public class bird_behaviour : MonoBehaviour {
	private Animator bird_animator;
	
	// Animations
	public RuntimeAnimatorController orange_bird;
	public RuntimeAnimatorController eagle_bird;
	
	// SFX
	public AudioClip bird_chirp;
	
	public GameObject dangersign_prefab;
	private float dangerSign_size;
	public GameObject actual_signObject;
	public GameObject SpaceShip;
	
	// Global Variables
	private Vector3 start_position;
	private float start_y;
	private float parent_y;
	private Vector3 start_localscale;
	
	// Local Variables
	private float random_velocity;
	private Gauges meters_script;
	
	// Local Variables
	private int rotation;
	
	// Global Variables
	private Vector3 screenCord;
	private float change_pos;
	
	// Local Variables
	private int bird_type;
	
	// Boolean
	private bool can_spawn = true;
	private bool once; // For something to happen once.
	
	// function that is called every time this game object is instantiated.
	void OnEnable() {
		// Set here, not in Start, because OnEnable runs first on the first activation.
		screenCord = Camera.main.ScreenToWorldPoint (new Vector3 (Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
		change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
		// The height is kept from placement so that re-randomising x does not move the bird
		// vertically.
		start_y = transform.position.y;
		// Requires the bird to sit two levels deep in the hierarchy. Without a grandparent this
		// line throws.
		parent_y = transform.parent.transform.parent.transform.position.y;
		// Must be assigned before setBird, which sets the animator speed.
		bird_animator = gameObject.GetComponent<Animator>();
		
		transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), start_y, start_position.z);
		start_position = transform.position;
		start_localscale = transform.localScale;
		
		transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), start_y, start_position.z);
		// Cleared so setBird applies its push again.
		once = false;
		setBird();
	}

	void Update() {
		if (can_spawn) { // can_spawn prevents this from executing when the bird collides with space ship.
			if (transform.position.x < -screenCord.x - change_pos || transform.position.x > screenCord.x + change_pos) {
				once = false;
				off_screen ();
			}
		}
	}
	
	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "Game") { // birds only appear in the Game Scene so I have to assign these in the Game Scene only.
			SpaceShip = GameObject.Find("SpaceShip");
			meters_script = GameObject.Find("Main").GetComponent<Gauges>();
		}
		
		dangerSign_size = dangersign_prefab.GetComponent<SpriteRenderer>().renderer.bounds.size.x/2;
	}
	
	// When the game restarts, I have to re-set the bird.
	public void setBird() {
		// Runs first because it undoes the fall set up by a collision and zeroes velocity, so the
		// new push starts from rest.
		setbird_physics();
		
		// 0 or 1, since the upper bound is excluded.
		bird_type = Random.Range(0, 2);
		
		// different kind of birds
		if (bird_type == 0) {
			gameObject.GetComponent<Animator>().runtimeAnimatorController = orange_bird;
		} else if (bird_type == 1) {
			gameObject.GetComponent<Animator>().runtimeAnimatorController = eagle_bird;
		}
		
		rotation = Random.Range(0, 2);
		random_velocity = Random.Range(0.05f, 0.1f);
		
		// Makes the bird move towards a certain side, and makes the direction of the sprite change so that the bird looks like it's showing its front.
		if (rotation == 0) {
			if (!once) {
				// Scale is mirrored per direction so the bird faces the way it flies.
				transform.localScale = new Vector3(0.5f, 0.5f, 1);
				
				rigidbody2D.AddForceAtPosition(new Vector2(random_velocity, 0), transform.position);
				once = true;
			}
		} else if (rotation == 1) {
			if (!once) {
				transform.localScale = new Vector3(-0.5f, 0.5f, 1);
				
				rigidbody2D.AddForceAtPosition(new Vector2(-random_velocity, 0), transform.position);
				once = true;
			}
		}
		
		// how fast the wings will flap
		bird_animator.speed = random_velocity * 10;
	}

	// function makes the game object used for this script off screen, so that it doesn't appear in the game view.
	void off_screen() {
		rigidbody2D.velocity = new Vector3(0, 0, 0);
		setBird();
		if (rotation == 0) {
			// Parked on the recycle boundary, which Update's strict comparison does not count as
			// off screen.
			transform.position = new Vector3(-screenCord.x - change_pos, transform.position.y, start_position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;
		} else if (rotation == 1) {
			transform.position = new Vector3(screenCord.x + change_pos, transform.position.y, start_position.z);
			actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;
		}
	}
	
	// reset physics so the bird flies straight again
	void setbird_physics() {
		// Restores everything OnCollisionEnter2D changes: no gravity, no spin, collider and
		// recycling back on.
		can_spawn = true;
		rigidbody2D.gravityScale = 0;
		rigidbody2D.fixedAngle = true;
		gameObject.GetComponent<PolygonCollider2D>().enabled = true;
		rigidbody2D.velocity = new Vector2(0, 0);
		rigidbody2D.angularVelocity = 0;
	}
	
	// function is called when an object collides with another one
	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.name == "SpaceShip") { // only if the game object that is colliding with this is rocky, which is the player, the object will do this.
			if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
				AudioSource.PlayClipAtPoint(bird_chirp, transform.position);
			}
			
			// Stops Update from recycling, so the bird can fall out of view instead of being sent
			// back to an edge.
			can_spawn = false;
			// Collider off so the falling bird cannot hit the ship again.
			gameObject.GetComponent<PolygonCollider2D>().enabled = false;
			// Half gravity for the fall. fixedAngle is turned off so the torque below can spin the
			// bird.
			rigidbody2D.gravityScale = 0.5f;
			rigidbody2D.fixedAngle = false;
			
			// decides where does the bird spin when it falls to the ground with gravity scale set on
			if (rotation == 0) {
				// A small nudge in the travel direction so the bird keeps drifting that way as it
				// drops.
				rigidbody2D.AddForce(Vector2.right * 0.02f);
			} else if (rotation == 1) {
				rigidbody2D.AddForce(-Vector2.right * 0.02f);
			}
			
			rigidbody2D.AddTorque(30);
			
			// A bird hit passes 20 to healthbar.
			meters_script.healthbar(20);
		}
	}
}
