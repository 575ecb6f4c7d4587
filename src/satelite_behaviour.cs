/*
 * Sends an obstacle sideways across the screen and recycles it when it leaves. OnEnable places it
 * at a random x and calls setSatelite, which picks a sprite, a direction and a small push. Once
 * the sprite is fully beyond either edge, Update has off_screen stop it and reroll it. It then
 * goes just outside the side it will enter from, with a warning sign inside that edge. Touching
 * the object named SpaceShip passes 20 to Gauges.healthbar, spawns an explosion and deactivates
 * it, so OnEnable runs again on the next activation.
 */
using UnityEngine;

public class satelite_behaviour : MonoBehaviour {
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
    private Vector3 screenCord;
    private float change_pos;
    private bool once = false;

    void OnEnable() {
        // Set here, not in Start, because OnEnable runs first on the first activation.
        // World position of the top-right screen corner; its x is the right edge and its negation
        // the left edge, which assumes a camera centred on x = 0.
        screenCord = Camera.main.ScreenToWorldPoint(new Vector3(Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
        // Half the sprite's width: with a 1.2-wide sprite the object is recycled only once its
        // centre is 0.6 past an edge, so it is fully hidden.
        change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x / 2;

        //Generates the object
        transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);
        // The line above read start_position while it was still zero on the first enable, so z is
        // 0. Storing it here makes that z the depth of every later position, sign and explosion.
        start_position = transform.position;
        // Only the z of start_position is read afterwards, so redrawing x just picks the visible
        // start.
        transform.position = new Vector3(Random.Range(-screenCord.x, screenCord.x), transform.position.y, start_position.z);

        //Generates the object
        once = false;
        setSatelite();

    }

    // Use this for initialization
    void Start() {        
        SpaceShip = GameObject.Find("SpaceShip");
        meters_script = GameObject.Find("Main").GetComponent<Gauges>();

        dangerSign_size = dangersign_prefab.GetComponent<SpriteRenderer>().renderer.bounds.size.x / 2;
    }

    void Update() {
        if (transform.position.x < -screenCord.x - change_pos || transform.position.x > screenCord.x + change_pos) {
        once = false;
        off_screen();
        }
    }

    public void setSatelite() {

        satelite_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
        // Int Range excludes its maximum, so rotation is 0 or 1 and random_texture is 1 to 3,
        // matching the switch.
        rotation = Random.Range(0, 2);
        random_velocity = Random.Range(.02f, .035f);
        random_texture = Random.Range(1, 4);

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
        }

        if (rotation == 0) {

            // Both callers in this class clear once first, so scale and push are applied. A call
            // while once is still true changes only the sprite and the picked values.
            if (!once) {
               
                transform.localScale = new Vector3(.8f, .8f, 1);

                //enemy ship is moving on left to right side
                rigidbody2D.AddForceAtPosition(new Vector2(random_velocity, 0), transform.position);
                
                once = true;
            }

        } else if (rotation == 1) {

            if (!once) {
               
                transform.localScale = new Vector3(-.8f, .8f, 1);

                //enemy ship is moving on right to left side
                rigidbody2D.AddForceAtPosition(new Vector2(-random_velocity, 0), transform.position);
                
                once = true;
            }
        }
    }

    void off_screen() {

        //reset position and velocity
        rigidbody2D.velocity = new Vector3(0, 0, 0);
        setSatelite();

        if (rotation == 0) {

            // This x equals the recycle boundary, which the strict comparison in Update doesn't
            // count as off screen. The sign is offset by its half width, so it sits flush inside
            // the left edge.
            transform.position = new Vector3(-screenCord.x - change_pos, transform.position.y, start_position.z);            
            actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;

        } else if (rotation == 1) {

            transform.position = new Vector3(screenCord.x + change_pos, transform.position.y, start_position.z);            
            actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;

        }
    }

    void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.name == "SpaceShip") {
            meters_script.healthbar(20);

            if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
                AudioSource.PlayClipAtPoint(explosion_fx, transform.position);
            }

            Instantiate(explosion_prefab, new Vector3(transform.position.x, transform.position.y, start_position.z), Quaternion.identity);
            gameObject.SetActive(false);
        }
    }
}
