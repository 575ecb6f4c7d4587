/*
 * One script serves several on-screen buttons, told apart by GameObject name. Start takes
 * MainGameScript from the object named Main and the ShipControl of its spaceship. While button
 * controls are on, Update turns touches on the turn buttons into left and right flags that steer
 * the ship's horizontal speed. Pressing and releasing the launch button moves its overlay,
 * animates it and sets the go flag.
 */
using UnityEngine;

public class GUIListener : MonoBehaviour {
    private MainGameScript main_game_script;
    public ShipControl ship_control;
    public bool left;
    public bool right;
    public GameObject launch_button_over;

    public float base_specs;
    public float handling_specs;
    public float x_speed;

    // Use this for initialization
    void Start () {
        if (GameObject.Find("Main")) {
            main_game_script = GameObject.Find("Main").GetComponent<MainGameScript>();

            base_specs = main_game_script.base_specs;
            handling_specs = main_game_script.handling;
        }

        // Uses main_game_script from the block above, so the scene needs an object named Main that
        // carries a MainGameScript.
        ship_control = main_game_script.spaceship.GetComponent<ShipControl>();
    }
	
	// Update is called once per frame
	void Update () {

        if (ship_control.button_controls) {

            x_speed = main_game_script.actual_handling;

            if (left) {
                // Applied once per frame and not scaled by deltaTime, so x_speed 0.1 at 60 fps
                // changes speed by 6 per second.
                ship_control.speed.x -= x_speed;
            }

            if (right) {
                ship_control.speed.x += x_speed;
            }

            if (!right && !left) {
                // Eases toward zero: at 60 fps the factor is 0.025, so a speed of 2 becomes 1.95.
                ship_control.speed.x = Mathf.Lerp(ship_control.speed.x, 0, 1.5f * Time.deltaTime);
            }

            foreach (Touch touch in Input.touches) {

                // Only a held, unmoving touch inside this button's texture sets a flag, and
                // setting one side clears the other.
                if(touch.phase == TouchPhase.Stationary && touch.phase != TouchPhase.Canceled && guiTexture.HitTest(touch.position)) {

                    if(name == "right_turn_button" && !right) {
                        right = true;
                        left = false;
                    }

                    if(name == "left_turn_button" && !left) {
                        left = true;
                        right = false;
                    }

                }

                if (touch.phase == TouchPhase.Ended && touch.phase != TouchPhase.Canceled && guiTexture.HitTest(touch.position)) {


                    if(name == "right_turn_button") {
                        right = false;
                    }

                    if(name == "left_turn_button") {
                        left = false;
                    }

                }

                // A touch lifted anywhere outside this button clears both directions.
                if (touch.phase == TouchPhase.Ended && touch.phase != TouchPhase.Canceled && !guiTexture.HitTest(touch.position)) {
                    left = false;
                    right = false;
                }
            }
        }
	}

    void OnMouseDown() {
        if (name == "launch_button") {
            // Pushes the overlay to z 100 while pressed; release brings it back to -2.
            launch_button_over.transform.position = new Vector3(launch_button_over.transform.position.x, launch_button_over.transform.position.y, 100);
        }
    }           

    void OnMouseUp() {
        if (name == "launch_button") {            
            launch_button_over.transform.position = new Vector3(launch_button_over.transform.position.x, launch_button_over.transform.position.y, - 2);
            launch_button_over.transform.parent.animation.Play("launch_button");

            // GetInt returns 0 for a missing key, so the countdown also plays when the setting was
            // never saved.
            if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0) {
                GameObject.Find("countdown_audio").audio.Play();
            }

            main_game_script.go = true;
        }
    }
}
