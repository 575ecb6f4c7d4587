/*
 * Recycles scrolling scenery and enemy groups upward as they leave this trigger, and chooses which
 * enemy types appear from the distance reported by the main game script. Update flips the spawn
 * flags at fixed distances. OnTriggerExit2D then moves a leaving object to the next higher slot
 * and, for enemy groups, applies those flags to its children. A background counter picks the
 * sprite for each recycled background tile. Nothing is recycled after gameover.
 */
using UnityEngine;

public class RespawnObjectLoops : MonoBehaviour {

	public MainGameScript main_script;

	public bool respawn_background;
	public bool respawn_clouds = true;

	public bool spawn_birds = true;
	public bool spawn_helicopters;
	public bool spawn_balloons;
	public bool spawn_zeppelins;
	public bool spawn_planes;
	public bool spawn_satelites;
	public bool spawn_meteorites;
	public bool spawn_ufos;

	/// <summary>
	/// Next y for each kind of recycled object; each value grows by a fixed step after it is used.
	/// </summary>
	float y_background = 172.8f;
	float y_clouds = 31.0f;
	float y_enemy = 38.0f;

	public Sprite back_1;
	public Sprite back_2;
	public Sprite back_3;
	public Sprite back_4;
	public Sprite back_5;
	public Sprite back_6;
	public Sprite back_7;
	

	public GameObject main_background;
	public GameObject clouds_object;

	public int background_loop_counter;

	void Update () {
		// The distance is truncated, so case 12 fires for any value from 12 up to but not
		// including 13. Flags stay as set until a later case changes them.
		switch ((int)main_script.distance_metric) {
			case 3: spawn_helicopters = true;
				break;
			case 4: spawn_birds = false;
				break;
			case 12: spawn_balloons = true; spawn_helicopters = false;
				break;
			case 22: spawn_balloons = false; spawn_zeppelins = true;
				break;
			case 40: spawn_zeppelins = false; spawn_planes = true;
				break;
			case 80: spawn_planes = false; spawn_satelites = true;
				break;
			case 100: spawn_satelites = false; spawn_meteorites = true;
				break;
			case 200: spawn_meteorites = false; spawn_ufos = true;
				break;
		}

	}

	void set_background(Collider2D collider)
	{
		// Later blocks overwrite earlier ones. Counter 8 shows back_3 and 9 shows back_4. Counters
		// 10 to 12 show back_5 and stop cloud recycling. Counter 13 shows back_6 and hides the
		// clouds, and 14 onward show back_7. Below 7 the sprite is left unchanged.
		if (background_loop_counter == 2) {
			main_background.SetActive (false);
		}

		if (background_loop_counter == 7) {
			collider.gameObject.GetComponent<SpriteRenderer>().sprite=back_2;
		} else if(background_loop_counter>7) {
			collider.gameObject.GetComponent<SpriteRenderer>().sprite=back_3;
		}

		if (background_loop_counter == 9) {
			collider.gameObject.GetComponent<SpriteRenderer>().sprite=back_4;
		} else if(background_loop_counter>9) {
			collider.gameObject.GetComponent<SpriteRenderer>().sprite=back_5;
			respawn_clouds=false;
		}

		if (background_loop_counter == 13) {
			collider.gameObject.GetComponent<SpriteRenderer>().sprite=back_6;
			clouds_object.SetActive(false);
		} else if(background_loop_counter>13) {
			collider.gameObject.GetComponent<SpriteRenderer>().sprite=back_7;
		}
	}

	void set_enemy(Collider2D collider)
	{
		// Expects at least eight children, one per enemy type in the order used by enable_enemy,
		// and reactivates every child under each of them.
		for (int i=0; i<8; i++) {
			for (int z=0; z<collider.transform.GetChild(i).transform.childCount; z++) {
				collider.transform.GetChild(i).transform.GetChild(z).gameObject.SetActive(true);
			}
		}
	}

	void enable_enemy(Collider2D collider)
	{
		// Child index matches flag order: 0 birds, 1 helicopters, 2 balloons, 3 zeppelins, 4
		// planes, 5 satellites, 6 meteorites, 7 UFOs.
		if (spawn_birds) {
			collider.transform.GetChild(0).gameObject.SetActive (true);
		} else if (!spawn_birds) {
			collider.transform.GetChild(0).gameObject.SetActive (false);
		}

		if (spawn_helicopters) {
			collider.transform.GetChild(1).gameObject.SetActive (true);
		} else if (!spawn_helicopters) {
			collider.transform.GetChild(1).gameObject.SetActive (false);
		}

		if (spawn_balloons) {
			collider.transform.GetChild(2).gameObject.SetActive (true);
		} else if (!spawn_balloons) {
			collider.transform.GetChild(2).gameObject.SetActive (false);
		}

		if (spawn_zeppelins) {
			collider.transform.GetChild(3).gameObject.SetActive (true);
		} else if (!spawn_zeppelins) {
			collider.transform.GetChild(3).gameObject.SetActive (false);
		}

		if (spawn_planes) {
			collider.transform.GetChild(4).gameObject.SetActive (true);
		} else if (!spawn_planes) {
			collider.transform.GetChild(4).gameObject.SetActive (false);
		}

		if (spawn_satelites) {
			collider.transform.GetChild(5).gameObject.SetActive (true);
		} else if (!spawn_satelites) {
			collider.transform.GetChild(5).gameObject.SetActive (false);
		}

		if (spawn_meteorites) {
			collider.transform.GetChild(6).gameObject.SetActive (true);
		} else if (!spawn_meteorites) {
			collider.transform.GetChild(6).gameObject.SetActive (false);
		}

		if (spawn_ufos) {
			collider.transform.GetChild(7).gameObject.SetActive (true);
		} else if (!spawn_ufos) {
			collider.transform.GetChild(7).gameObject.SetActive (false);
		}


	}

	void OnTriggerExit2D(Collider2D collider){
	   
		// The first recycle puts the tile at y 172.8 and sets the counter to 1; the next one goes
		// to 223.9.
		if (collider.gameObject.tag == "BackGround" && respawn_background && !main_script.gameover) {
			collider.transform.position = new Vector3 (0.0f, y_background, 1.0f);
			background_loop_counter++;
			y_background = y_background + 51.1f;
			set_background(collider);
		}

		if (collider.gameObject.tag == "Clouds" && respawn_clouds && !main_script.gameover) {
			collider.transform.position = new Vector3 (collider.transform.position.x, y_clouds, 1.0f);
			y_clouds = y_clouds + 13.0f;
		}

		if (collider.gameObject.tag == "enemy_object" && !main_script.gameover) {
			collider.transform.position = new Vector3 (0.0f, y_enemy, 2.0f);
			y_enemy = y_enemy + 16.0f;
			// set_enemy runs first so that enable_enemy's flags decide which type groups end up
			// active.
			set_enemy(collider);
			enable_enemy(collider);
		}
	}
}
