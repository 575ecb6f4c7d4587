/*
 * Runs once at start and sizes a GUITexture to the current screen. It matches the object's name
 * against a fixed list and sets pixelInset from fractions of Screen.width and Screen.height, so
 * the layout follows the device resolution. Position and scale are also set in each case. Objects
 * with any other name are left untouched.
 */
using UnityEngine;

public class Scaler : MonoBehaviour {

	void Start () {
		
		if (gameObject.name == "garage_logo") {
						gameObject.transform.position = new Vector3 (0.0f,  gameObject.transform.position.y, 1.0f);
						// Zero scale makes the drawn size come only from pixelInset.
						gameObject.transform.localScale = new Vector3 (0.0f, 0.0f, 1.0f);
						// At 1280 by 720 this gives x 1.28 and y -720/7, which integer division
						// truncates to -102, with width 1280 and height 200.
						gameObject.guiTexture.pixelInset = new Rect (Screen.width * 0.001f, -Screen.height / 7, Screen.width / 1.0f, Screen.height / 3.6f);
				}

		if (gameObject.name == "main_menu_background") {
			gameObject.transform.position = new Vector3 (0.0f, gameObject.transform.position.y, 0.0f);
			gameObject.transform.localScale = new Vector3 (0.0f, 0.0f, 1.0f);
			gameObject.guiTexture.pixelInset = new Rect (-Screen.width / 2.01f, -Screen.height / 1.65f, Screen.width*2,Screen.height*1.2f);
		}

		if (gameObject.name == "ship_background") {
			gameObject.transform.position = new Vector3(0.0f,gameObject.transform.position.y,gameObject.transform.position.z);
			// At scale 1 the texture starts at full screen size, and the negative inset width and
			// height shrink it.
			gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			gameObject.guiTexture.pixelInset = new Rect(Screen.width/1.43f,Screen.height/3.8f,-Screen.width/2.5f,-Screen.height/1.8f);
		}

		if (gameObject.name == "budget_background") {
			gameObject.transform.position = new Vector3(0.0f,gameObject.transform.position.y,gameObject.transform.position.z);
			gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			gameObject.guiTexture.pixelInset = new Rect(Screen.width/1.43f,Screen.height/2.14f,-Screen.width/2.5f,-Screen.height/1.06f);
		}

		if (gameObject.name == "locked_upgrade_bg") {
			gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			gameObject.guiTexture.pixelInset = new Rect(Screen.width/1.54f,Screen.height/2.26f,Screen.width/6.2f,-Screen.height/1.85f);
		}

		if (gameObject.name == "ship_upgrades_texture") {
			gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			gameObject.guiTexture.pixelInset = new Rect(Screen.width/1.54f,Screen.height/2.26f,Screen.width/6.2f,-Screen.height/1.85f);
		}

		if (gameObject.name == "specs_background_texture") {
			gameObject.transform.position = new Vector3(0.0f,this.transform.position.y,gameObject.transform.position.z);
			gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			gameObject.guiTexture.pixelInset = new Rect(Screen.width/1.05f,Screen.height/1.66f,-Screen.width/3.4f,-Screen.height/1.78f);
		}

		if (gameObject.name == "ship_background_texture") {
			gameObject.transform.position = new Vector3(this.transform.position.x,this.transform.position.y,gameObject.transform.position.z);
			gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			gameObject.guiTexture.pixelInset = new Rect(Screen.width/4.8f,Screen.height/1.66f,-Screen.width/2.4f,-Screen.height/1.78f);
		}

		if (gameObject.name == "speed_slider_background") {
			gameObject.transform.position = new Vector3(0.0f,0.0f,gameObject.transform.position.z);
			gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			// At 1280 by 720, for example, the inset x is about 1790 and the width about -1164.
			gameObject.guiTexture.pixelInset = new Rect(Screen.width/0.715f,Screen.height/1.97f,-Screen.width/1.1f,-Screen.height/1.25f);
		}
	}
}
