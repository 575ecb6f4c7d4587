/*
 * Runs a flying obstacle across the screen and back in again. OnEnable places it at a random x and
 * calls setUfo, which picks one of five sprites, a direction and a push between 0.03 and 0.045.
 * Update recycles it through off_screen once it is fully past an edge. It re-enters from the side
 * its new push points away from, with a warning sign just inside. A collision with the object
 * named SpaceShip passes 35 to Gauges.healthbar, spawns an explosion and deactivates the object.
 */
using UnityEngine;

public class ufo_behaviour : MonoBehaviour {
    public GameObject SpaceShip;
    private Vector3 start_position;
    private int rotation;
    public GameObject dangersign_prefab;
    private float dangerSign_size;
    public GameObject actual_signObject;
    public GameObject explosion_prefab;
    public AudioClip explosion_fx;
    private float random_velocity;
    private int random_texture;
    private Gauges meters_script;
    private SpriteRenderer satelite_sprite_renderer;
    public Sprite texture_1;
    public Sprite texture_2;
    public Sprite texture_3;
    public Sprite texture_4;
    public Sprite texture_5;
    private Vector3 screenCord;
    private float change_pos;
    private bool once = false;

    void OnEnable() {
        // Set here, not in Start, because OnEnable runs first on the first activation.
        screenCord = Camera.main.ScreenToWorldPoint(new Vector3(Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
        // Half the sprite width, the margin that the edge test and the re-entry point add beyond
        // screenCord.x.
        change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x / 2;

        //Generates the object
        transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);
        // On the first enable start_position is still zero when the line above reads it, so z is
        // 0. Saving it here fixes that depth for every later placement, sign and explosion.
        start_position = transform.position;
        transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);
        once = false;
        setUfo();

    }

    // Use this for initialization
    void Start() {
        SpaceShip = GameObject.Find("SpaceShip");
        meters_script = GameObject.Find("Main").GetComponent<Gauges>();

        dangerSign_size = dangersign_prefab.GetComponent<SpriteRenderer>().renderer.bounds.size.x / 2;

    }

    public void setUfo() {
        
        satelite_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
        // Int Range excludes its maximum: rotation is 0 or 1 and random_texture is 1 to 5, so
        // every draw hits a case.
        rotation = Random.Range(0, 2);
        random_velocity = Random.Range(.03f, .045f);
        random_texture = Random.Range(1, 6);

        switch (random_texture) {

            case 1:
                satelite_sprite_renderer.sprite = texture_1;
                break;

            case 2:
                satelite_sprite_renderer.sprite = texture_2;
                break;

            case 3:
                satelite_sprite_renderer.sprite = texture_3;
                break;

            case 4:
                satelite_sprite_renderer.sprite = texture_4;
                break;

            case 5:
                satelite_sprite_renderer.sprite = texture_5;
                break;
        }

        // No once guard here, so every call sets the scale and adds another push. off_screen
        // zeroes velocity before calling, so pushes from earlier passes don't add up.
        if (rotation == 0) {
                
            // Rotation 0 keeps the sprite unmirrored and drifts right; rotation 1 flips the x
            // scale to -1 and drifts left.
            transform.localScale = new Vector3(1, .9f, 1);

            //enemy ship is moving on left to right side
            rigidbody2D.AddForceAtPosition(new Vector2(random_velocity, 0), transform.position);

        } else if (rotation == 1) {

            transform.localScale = new Vector3(-1, .9f, 1);

            //enemy ship is moving on right to left side
            rigidbody2D.AddForceAtPosition(new Vector2(-random_velocity, 0), transform.position);

        }

    }

    void Update() {

        if (transform.position.x < -screenCord.x - change_pos || transform.position.x > screenCord.x + change_pos) {
                once = false;
                off_screen();
        }
    }

    void off_screen() {

        //reset position and velocity
        rigidbody2D.velocity = new Vector3(0, 0, 0);
        setUfo();

        if (rotation == 0) {

            // Update clears once right before its only call here, so this branch runs on each
            // recycle.
            if (!once) {
                // Placed exactly on the boundary, which the strict test in Update doesn't treat as
                // off screen, so it isn't recycled again on the next frame. The sign's centre is
                // half its width inside the edge.
                transform.position = new Vector3(-screenCord.x - change_pos, transform.position.y, start_position.z);                
                actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;
                once = true;
            }

        } else if (rotation == 1) {

            if (!once) {
                transform.position = new Vector3(screenCord.x + change_pos, transform.position.y, start_position.z);
                actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;
                once = true;
            }
        }
    }

    void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.name == "SpaceShip") {
            meters_script.healthbar(35);

            if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
                AudioSource.PlayClipAtPoint(explosion_fx, transform.position);
            }

            Instantiate(explosion_prefab, new Vector3(transform.position.x, transform.position.y, start_position.z), Quaternion.identity);
            gameObject.SetActive(false);
        }
    }
}
