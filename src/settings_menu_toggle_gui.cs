/*
 * Repaints the settings buttons from the values stored in PlayerPrefs. check() runs once in Start
 * and again whenever settings_menu_gui handles a touch, so textures follow each toggle. Stored
 * values map 0 or 1 to one look and -1 to the other, and any other value leaves the current
 * texture in place.
 */
using UnityEngine;

public class settings_menu_toggle_gui : MonoBehaviour {

/// <summary>
/// Only the first assigned of music_button and music_button_2 is updated.
/// </summary>
public GameObject music_button;
public GameObject music_button_2;
public GameObject fx_button;
public Texture2D music_button_off;
public Texture2D music_button_on;
public Texture2D fx_button_off;
public Texture2D fx_button_on;
public GameObject gamecontrol_button;
public GameObject gamecontrol_button_over;
public GameObject distance_button;
public GameObject distance_button_over;

/// <summary>
/// The Texture2D fields go to the main buttons. For the over objects, the Sprite fields supply
/// their .texture.
/// </summary>
public Texture2D screen_controls;
public Texture2D accelerometer_controls;
public Sprite screen_button_texture;
public Sprite accelerometer_button_texture;

public Sprite metric_button_over_texture;
public Sprite royal_button_over_texture;
public Sprite metric_button_texture;
public Sprite royal_button_texture;





	// Use this for initialization
	void Start () {
		check();
	}
	public void check(){
		// A Unity object reads as false when it is unassigned or destroyed, which lets
		// music_button_2 act as the fallback.
		if(music_button){
			if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
			music_button.guiTexture.texture = music_button_on;
			}
			else if (PlayerPrefs.GetInt("Volume_Music") == -1){
			music_button.guiTexture.texture = music_button_off;
			}
		}
		else if (music_button_2){
			if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
			music_button_2.guiTexture.texture = music_button_on;
			}
			else if (PlayerPrefs.GetInt("Volume_Music") == -1){
			music_button_2.guiTexture.texture = music_button_off;
			}		
		}
			
			// An object tagged sound_button_2 needs only its music fields. Every other object must
			// have the fx, control and distance objects and all four sprites assigned, because
			// those are used without null checks.
			if(base.gameObject.tag != "sound_button_2"){
					//render fx button
			if(PlayerPrefs.GetInt("Volume_Fx") == 1 || PlayerPrefs.GetInt("Volume_Fx") == 0){
			fx_button.guiTexture.texture = fx_button_on;
			}
			else if (PlayerPrefs.GetInt("Volume_Fx") == -1){
			fx_button.guiTexture.texture = fx_button_off;
			}
				
				//render controlmodel
				if(PlayerPrefs.GetInt("GameControls") == -1){ //screencontrol
				gamecontrol_button.guiTexture.texture = screen_controls;
				gamecontrol_button_over.guiTexture.texture = screen_button_texture.texture; 
				}
				else if (PlayerPrefs.GetInt("GameControls") == 1 || PlayerPrefs.GetInt("GameControls") == 0){
				gamecontrol_button.guiTexture.texture = accelerometer_controls;
				gamecontrol_button_over.guiTexture.texture = accelerometer_button_texture.texture; 
				}
				
				//render userunit
				if(PlayerPrefs.GetInt("Distance_unit") == 1 || PlayerPrefs.GetInt("Distance_unit") == 0){ // metrinen
				distance_button.guiTexture.texture = metric_button_texture.texture;
				distance_button_over.guiTexture.texture = metric_button_over_texture.texture; 
				}
				else if (PlayerPrefs.GetInt("Distance_unit") == -1){ //royal
				distance_button.guiTexture.texture = royal_button_texture.texture;
				distance_button_over.guiTexture.texture = royal_button_over_texture.texture; 
				}
				
				
				
				
				
			}


			
	}
}
