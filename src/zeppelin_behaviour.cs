/*
 * Moves a larger obstacle across the screen and recycles it at the edges. OnEnable places it at a
 * random x, possibly partly outside the view, and calls setZeppelin. That picks one of four
 * sprites, a direction and a push between 0.045 and 0.075. Once it is fully past an edge, Update
 * hands it to off_screen, which rerolls it and sets it just beyond the side it enters from, with a
 * warning sign inside. Hitting the object named SpaceShip passes 40 to Gauges.healthbar, spawns an
 * explosion and deactivates it.
 */
using UnityEngine;

public class zeppelin_behaviour : MonoBehaviour {
    public GameObject SpaceShip;
    public GameObject explosion_prefab;
    public AudioClip explosion_fx;

    public GameObject dangersign_prefab;
    private float dangerSign_size;
    public GameObject actual_signObject;

    private Vector3 start_position;
    private Vector3 start_localscale;
    private float random_velocity;
    private int random_texture;
    private SpriteRenderer zeppelin_sprite_renderer;
    private Gauges meters_script;
    private int rotation;
    public Sprite texture_1;
    public Sprite texture_2;
    public Sprite texture_3;
    public Sprite texture_4;
    private Vector3 screenCord;
    private float change_pos;
    private bool once = false;

    void OnEnable() {
        // Set here, not in Start, because OnEnable runs first on the first activation.
        screenCord = Camera.main.ScreenToWorldPoint(new Vector3(Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
        // Half the sprite width: with a 3-wide sprite and the right edge at 5, any x beyond 6.5
        // counts as off screen.
        change_pos = gameObject.GetComponent<SpriteRenderer>().renderer.bounds.size.x / 2;

        //Generates the object
        transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), transform.position.y, start_position.z);
        // start_position was still zero when the line above read it on the first enable, so z is 0
        // and stays the depth for all later placements.
        start_position = transform.position;
        start_localscale = transform.localScale;
        // The range reaches half a width past each edge, exactly the recycle bound, which the
        // strict test in Update doesn't count as off screen. The zeppelin may therefore begin
        // partly hidden without being recycled at once.
        transform.position = new Vector3(Random.Range(-screenCord.x - change_pos, screenCord.x + change_pos), transform.position.y, start_position.z);

        //Generates the object
        once = false;
        setZeppelin();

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

    public void setZeppelin() {

        zeppelin_sprite_renderer = gameObject.GetComponent<SpriteRenderer>();
        rotation = Random.Range(0, 2);
        random_velocity = Random.Range(.045f, .075f);
        // Int Range excludes its maximum, so random_texture is 1 to 4 and rotation is 0 or 1.
        random_texture = Random.Range(1, 5);

        switch (random_texture) {

            case 1:
                zeppelin_sprite_renderer.sprite = texture_1;
                break;

            case 2:
                zeppelin_sprite_renderer.sprite = texture_2;
                break;

            case 3:
                zeppelin_sprite_renderer.sprite = texture_3;
                break;

            case 4:
                zeppelin_sprite_renderer.sprite = texture_4;
                break;
        }

        // Rotation 0 keeps a positive scale and pushes left, while rotation 1 mirrors the sprite
        // and pushes right. off_screen therefore brings 0 in from the right edge and 1 from the
        // left.
        if (rotation == 0) {

            // OnEnable and Update clear once before each call that reaches here, so scale and push
            // are applied. A call while once is still true rerolls only the sprite and the values.
            if (!once) {
                transform.localScale = new Vector3(.9f, .9f, 1);

                //enemy ship is moving on right to left side
                rigidbody2D.AddForceAtPosition(new Vector2(- random_velocity, 0), transform.position);

                once = true;
            }

        } else if (rotation == 1) {

            if (!once) {
                transform.localScale = new Vector3(-.9f, .9f, 1);

                //enemy ship is moving on left to right side
                rigidbody2D.AddForceAtPosition(new Vector2(random_velocity, 0), transform.position);

                once = true;
            }
        }
    }

    void off_screen() {

        //reset position and velocity
        rigidbody2D.velocity = new Vector3(0, 0, 0);
        setZeppelin();

        if (rotation == 0) {

            // This x equals the boundary that Update tests strictly, so the zeppelin isn't
            // recycled again on the next frame. The sign sits flush inside the right edge.
            transform.position = new Vector3(screenCord.x + change_pos, transform.position.y, start_position.z);      
            actual_signObject = Instantiate(dangersign_prefab, new Vector3(screenCord.x - dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;

        } else if (rotation == 1) {

            transform.position = new Vector3(-screenCord.x - change_pos, transform.position.y, start_position.z);      
            actual_signObject = Instantiate(dangersign_prefab, new Vector3(-screenCord.x + dangerSign_size, transform.position.y, start_position.z), Quaternion.identity) as GameObject;

        }

    }

    void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.name == "SpaceShip") {
            meters_script.healthbar(40);

            if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
                AudioSource.PlayClipAtPoint(explosion_fx, transform.position);
            }

            Instantiate(explosion_prefab, new Vector3(transform.position.x, transform.position.y, start_position.z), Quaternion.identity);
            gameObject.SetActive(false);
        }
    }
}
