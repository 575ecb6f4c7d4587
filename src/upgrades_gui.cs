/*
 * Drives the press and release look of four upgrade buttons. One copy sits on each button and
 * tells which button it is by its GameObject's name, so a name matching none of the four does
 * nothing. On press it moves the matching overlay to z 104 and plays "button_press" on the
 * overlay's parent. On release it puts the overlay back at z -3, plays "button_release" and plays
 * the click sound.
 */
using UnityEngine;
 
public class upgrades_gui : MonoBehaviour {
	
	/// <summary>
	/// Each copy touches only the overlay that matches its own name, so the other three fields go
	/// unused in that copy.
	/// </summary>
	public GameObject engine_button_over;
	public GameObject handling_button_over;
	public GameObject durability_button_over;
	public GameObject fuel_button_over;
	/// <summary>
	/// Its audio component is played once per button release.
	/// </summary>
	public GameObject audio_guibutton_fx;
	
	
	void OnMouseDown() {
	
		// Only z changes here; x and y are kept, and the z of 104 is undone by the -3 set in
		// OnMouseUp.
		if (gameObject.name=="engine_button"){
		
			engine_button_over.transform.position=(new Vector3(engine_button_over.transform.position.x,engine_button_over.transform.position.y,104));
			engine_button_over.transform.parent.animation.Play("button_press");
		}
		
		if (gameObject.name=="handling_button"){
		
			handling_button_over.transform.position=(new Vector3(handling_button_over.transform.position.x,handling_button_over.transform.position.y,104));
			handling_button_over.transform.parent.animation.Play("button_press");
		}
		
		if (gameObject.name=="durability_button"){
		
			durability_button_over.transform.position=(new Vector3(durability_button_over.transform.position.x,durability_button_over.transform.position.y,104));
			durability_button_over.transform.parent.animation.Play("button_press");
		}
		
		if (gameObject.name=="fuel_button"){
		
			fuel_button_over.transform.position=(new Vector3(fuel_button_over.transform.position.x,fuel_button_over.transform.position.y,104));
			fuel_button_over.transform.parent.animation.Play("button_press");
		}

	}
	
	void OnMouseUp() {
		
		if (gameObject.name=="engine_button"){
		
			engine_button_over.transform.position=(new Vector3(engine_button_over.transform.position.x,engine_button_over.transform.position.y,-3));
			engine_button_over.transform.parent.animation.Play("button_release");
			// The click plays when Volume_Music is 1 or 0. A missing key reads as 0, so the sound
			// is on by default, and any other stored value silences it.
			if ((PlayerPrefs.GetInt("Volume_Music")==1) || (PlayerPrefs.GetInt("Volume_Music")==0)){audio_guibutton_fx.audio.Play();}
		}
		
		if (gameObject.name=="handling_button"){
		
			handling_button_over.transform.position=(new Vector3(handling_button_over.transform.position.x,handling_button_over.transform.position.y,-3));
			handling_button_over.transform.parent.animation.Play("button_release");
			if ((PlayerPrefs.GetInt("Volume_Music")==1) || (PlayerPrefs.GetInt("Volume_Music")==0)){audio_guibutton_fx.audio.Play();}
		}
		
		if (gameObject.name=="durability_button"){
		
			durability_button_over.transform.position=(new Vector3(durability_button_over.transform.position.x,durability_button_over.transform.position.y,-3));
			durability_button_over.transform.parent.animation.Play("button_release");
			if ((PlayerPrefs.GetInt("Volume_Music")==1) || (PlayerPrefs.GetInt("Volume_Music")==0)){audio_guibutton_fx.audio.Play();}
		}
		
		if (gameObject.name=="fuel_button"){
		
			fuel_button_over.transform.position=(new Vector3(fuel_button_over.transform.position.x,fuel_button_over.transform.position.y,-3));
			fuel_button_over.transform.parent.animation.Play("button_release");
		
			if ((PlayerPrefs.GetInt("Volume_Music")==1) || (PlayerPrefs.GetInt("Volume_Music")==0)){audio_guibutton_fx.audio.Play();}
		}

	}
}
