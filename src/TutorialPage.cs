/*
 * Runs a three-page tutorial. next_page advances current_page and swaps the visible page object
 * and background texture. On reaching page 3 it records FirstPlay, and after page 3 it resets the
 * tutorial and hands off to the login menu or the main menu through MenuDisabler and animations.
 * Update plays each page's narration clip once while the panel sits below y 0.2, tracked by the
 * page_N_played flags. Whenever the panel is at or above that height, Update resets current_page
 * to 1.
 */
using UnityEngine;

public class TutorialPage : MonoBehaviour 
{
	
	//pages
	public GameObject main_menu;
	public GameObject login_menu;
	public GameObject page_1;
	public GameObject page_2;
	public GameObject page_3;
	public Sprite page_1_tex;
	public Sprite page_2_tex;
	public Sprite page_3_tex;
	public GameObject background;
	public Sprite ok_button;
	public Sprite ok_button_over;
	public GameObject next_tutorial_button;
	public GameObject next_tutorial_button_over;
	
	//current page
	public int current_page = 1;
	
	public AudioClip page_1_audio;
	public AudioClip page_2_audio;
	public AudioClip page_3_audio;
	
	bool page_1_played;
	bool page_2_played;
	bool page_3_played;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		//mini-hack sa opresc niste update-uri
		if(gameObject.transform.position.y < 0.2f)
		{
			//check settings
			if(PlayerPrefs.GetInt("Volume_Music") == -1)
			{
				//stop audio
				audio.Stop();
				
				//disable all bools
				page_1_played = false;
				page_2_played = false;
				page_3_played = false;
			}
			else
			{
				if(current_page == 1 && !page_1_played)
				{
					// Page 1 lowers the BackgroundSong volume to 0.05 under the narration;
					// next_page raises it back to 0.3 when leaving the tutorial.
					GameObject.Find("BackgroundSong").GetComponent<AudioSource>().volume = 0.05f;
					audio.PlayOneShot(page_1_audio);
					page_1_played = true;
				}
				if(current_page == 2 && !page_2_played)
				{
					audio.PlayOneShot(page_2_audio);
					page_2_played = true;
				}
				if(current_page == 3 && !page_3_played)
				{
					audio.PlayOneShot(page_3_audio);
					page_3_played = true;
				}
			}
		}
		else
		{	
			// This also undoes the current_page value above 3 that next_page leaves behind after
			// the tutorial closes.
			current_page = 1;
		}
		
	}
	
	
	public void next_page()
	{
		//stop the audio
		audio.Stop();
		
		//navigation function, starts the "real" game
		current_page ++;
		
		// On page 3 the next button shows the ok textures; the page 3 block further down also runs
		// in the same call.
		if(current_page == 3)
		{
			next_tutorial_button.guiTexture.texture = ok_button.texture;
			next_tutorial_button_over.guiTexture.texture = ok_button_over.texture;
			
			//we have finish ah? then we dont see the tutorial page anymore exept it is not used
			PlayerPrefs.SetInt("FirstPlay", 1);
		}
		else if(current_page > 3)
		{
			
			GameObject.Find ("BackgroundSong").GetComponent<AudioSource> ().volume = 0.3f;
			
			page_1_played = false;
			page_2_played = false;
			page_3_played = false;
			
			page_1.SetActive(true);
			page_2.SetActive(false);
			page_3.SetActive(false);
			
			background.guiTexture.texture = page_1_tex.texture;
			
			// Unless the stored flag equals 1, an unauthenticated user goes to the login menu
			// (menu 7) and an authenticated one to the main menu (menu 0).
			if(PlayerPrefs.GetInt("GoogleGameServices") != 1)
			{
				if(!Social.localUser.authenticated)
				{
	
					Camera.main.GetComponent<MenuDisabler>().current_menu = 7;
					//animatament
					gameObject.animation.Play("menu_up");
					login_menu.animation.Play("menu_down");
				}
				else
				{
					gameObject.animation.Play("menu_up");
					Camera.main.GetComponent<MenuDisabler>().current_menu = 0;				
					main_menu.animation.Play("menu_down");
				}
			}
			else
			{
				gameObject.animation.Play("menu_up");
				Camera.main.GetComponent<MenuDisabler>().current_menu = 0;				
				main_menu.animation.Play("menu_down");			
				
				// The callback stores 1 whether or not authentication succeeded.
				Social.localUser.Authenticate((bool success) => 
				{
					PlayerPrefs.SetInt("GoogleGameServices",1);
				}
				);		
			}
		}
			
		if(current_page == 2)
		{
			background.guiTexture.texture = page_2_tex.texture;
				
			page_1.SetActive(false);
			page_2.SetActive(true);	
		}
		if(current_page == 3)
		{
			background.guiTexture.texture = page_3_tex.texture;
						
			page_2.SetActive(false);
			page_3.SetActive(true);	
		}
	}
	

	
}
