/*
 * Handles one button of the pause overlay from single-finger touches, and picks which button it is
 * by comparing its own GameObject name, so the same script can sit on any of the named buttons. A
 * touch that begins on the button sets that button's toggle, moves its highlight object to z 104,
 * plays the press animation and a click sound. A touch that ends on the button moves the highlight
 * back to z -2 and runs the button's action; one that ends elsewhere only undoes a press still
 * pending. The actions pause or resume play through Time.timeScale, the dimming overlay, the game
 * HUD and the background song volume, reload a scene, open leaderboard or achievement screens, or
 * start a rewarded video.
 */
using UnityEngine;

public class pause_menu_gui : MonoBehaviour 
{
	public GameObject pause_menu;
	public GameObject getmore_coin_menu;
	
	/// <summary>
	/// Highlight objects, one per button, whose z position is switched between 104 while held and
	/// -2 when released; their parents carry the AnimationExtension that plays the press and
	/// release clips.
	/// </summary>
	public GameObject menu_button_over;
	public GameObject leaderboards_button_over;
	public GameObject achievements_button_over;
	public GameObject resume_button_over;
	public GameObject replay_button_over;
	public GameObject fade_object;
	public GameObject button_audio;
	
	public GameObject pause_button_over;
	
	public GameObject ok_getcoin_button;
	public GameObject no_getcoin_button;
	
	
	public GameObject game_gui;
	public GameObject pause_button;

	/// <summary>
	/// Each toggle is set on touch-down over its button and cleared on release, so a finger that
	/// slides off before lifting can be told apart from one that never pressed.
	/// </summary>
	public bool pause_button_toggle;
	public bool resume_button_toggle;
	public bool replay_button_toggle;
	public bool menu_button_toggle;
	public bool ok_getcoin_button_toggle;
	public bool no_getcoin_button_toggle;
	public bool achievements_button_toggle;
	public bool leaderboards_button_toggle;
	
	public InGameAds ingame_ads;
	public AdColonyManager2 adcolony_manager2_script;
	
	void Start()
	{
		// Both lookups are by scene object name, so Start throws if either object is missing; only
		// the ad manager is used later, by the accept button of the coin menu.
		ingame_ads = GameObject.Find("InGameAds").GetComponent<InGameAds>();
		adcolony_manager2_script =  GameObject.Find("AdColonyManager2").GetComponent<AdColonyManager2>();	
	}
	
	
	void Update ()
	{
		// Brings the pause button back once the pause menu has moved up to at least y 1.9; the
		// button itself is never hidden in this script.
		if (pause_menu.transform.position.y >= 1.9f)
		{
			pause_button.SetActive(true);
		}
		
		// Only an exact single touch is handled, so a second finger on screen makes both the press
		// and the release checks skip that frame.
		if(Input.touchCount == 1)
		{		
			if( Input.GetTouch(0).phase == TouchPhase.Began)						
			{
				// HitTest checks the touch's screen position against this object's own GUITexture,
				// so each copy reacts only to touches on itself.
				if ( guiTexture.HitTest(Input.GetTouch(0).position) )	
				{
					Debug.Log(name);		
					
					//Pause button hit down ~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "pause_button") 
					{											
						pause_button_toggle = true;
						// Raising z to 104 moves the highlight in front of other GUI textures with
						// lower z while the button is held.
						pause_button_over.transform.position = new Vector3(pause_button_over.transform.position.x, pause_button_over.transform.position.y, 104f);
						pause_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						
						
						// PlayerPrefs.GetInt returns 0 for a key that was never saved, so the
						// click plays when the setting is 1, 0 or unset, and is silent for any
						// other stored value.
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}

					} 	
					
					//Toggle down resume button ~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "resume_button") 
					{					
						resume_button_toggle = true;
						resume_button_over.transform.position = new Vector3(resume_button_over.transform.position.x, resume_button_over.transform.position.y, 104f);
						resume_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
								
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}

						
					} 
					
					//Toggle replay button down ~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "replay_button") 
					{					
						replay_button_toggle = true;
						replay_button_over.transform.position = new Vector3(replay_button_over.transform.position.x, replay_button_over.transform.position.y, 104f);
						replay_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						
						
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}	
						
					} 
					
					//Toggle menu button down ~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "menu_button") 
					{					
						menu_button_toggle = true;
						menu_button_over.transform.position = new Vector3(menu_button_over.transform.position.x, menu_button_over.transform.position.y, 104f);	
						menu_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}	

					} 
					
					
					//~~~~Toggle get more button accept~~~~~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "ok_getcoin_button") 
					{					
						ok_getcoin_button_toggle = true;
						ok_getcoin_button.transform.position = new Vector3(ok_getcoin_button.transform.position.x, ok_getcoin_button.transform.position.y, 104f);	
						ok_getcoin_button.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}	

					} 
					
					//Toggle get more button cancel ~~~~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "no_getcoin_button") 
					{					
						no_getcoin_button_toggle = true;
						no_getcoin_button.transform.position = new Vector3(no_getcoin_button.transform.position.x, no_getcoin_button.transform.position.y, 104f);	
						no_getcoin_button.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}	

					} 
					
					if (name == "leaderboards_button") 
					{										
						leaderboards_button_toggle = true;
						leaderboards_button_over.transform.position = new Vector3(leaderboards_button_over.transform.position.x, leaderboards_button_over.transform.position.y, 104f);
						leaderboards_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						
						
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}

					} 				
					if (name == "achievements_button") 
					{										
						achievements_button_toggle = true;
						achievements_button_over.transform.position = new Vector3(achievements_button_over.transform.position.x, achievements_button_over.transform.position.y, 104f);
						achievements_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						
						
						if (PlayerPrefs.GetInt("Volume_Music") ==1 || (PlayerPrefs.GetInt("Volume_Music") ==0))
						{
							button_audio.audio.Play();	
						}

					} 
				}
			}
		}
		
		// Release pass: a touch that ended over the button runs its action, while one that ended
		// off it only undoes the press state.
		if(Input.touchCount == 1)
		{		
			if(Input.GetTouch(0).phase == TouchPhase.Ended)						
			{				
				if ( guiTexture.HitTest(Input.GetTouch(0).position) )	
				{
					//Pause button   ~~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "pause_button") 
					{
						//Set background song volume
						GameObject.Find("BackgroundSong").GetComponent<AudioSource>().volume = 0.0f; //change value to mute audio
						
						// Pausing mutes the background song, releases the highlight, dims the
						// screen, hides the game HUD and slides the pause menu down.
						pause_button_over.transform.position = new Vector3(pause_button_over.transform.position.x, pause_button_over.transform.position.y, -2f);
						pause_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						
						// The fade animation is switched off first so it cannot overwrite the 0.35
						// alpha set on the next line.
						fade_object.GetComponent<Animation>().enabled = false;
						fade_object.guiTexture.color = new Color(fade_object.guiTexture.color.r, fade_object.guiTexture.color.g, fade_object.guiTexture.color.b, 0.35f);
						
						game_gui.SetActive(false);					
						pause_menu.GetComponent<AnimationExtension>().PlayAnimation("small_menu_down");
						
						pause_button_toggle = false;
						
						// Setting timeScale to 0 freezes time-based motion, but Update keeps
						// running every frame, which is how the menu buttons still respond while
						// paused.
						Time.timeScale = 0;
					}				
					
					
					//~~~~Resume button ~~~~~~~~~~~~~~~~~~~
					if (name == "resume_button") 
					{
						//Set background song volume
						GameObject.Find("BackgroundSong").GetComponent<AudioSource>().volume = 0.3f; //change value to mute audio
						
						// Resume undoes each pause step: song volume back to 0.3, overlay alpha to
						// 0, menu slid up and game HUD shown again, with time restored to normal
						// speed.
						Time.timeScale = 1;
						resume_button_over.transform.position = new Vector3(resume_button_over.transform.position.x, resume_button_over.transform.position.y, -2f);
						resume_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						
						fade_object.guiTexture.color = new Color(fade_object.guiTexture.color.r, fade_object.guiTexture.color.g, fade_object.guiTexture.color.b, 0);
						pause_menu.GetComponent<AnimationExtension>().PlayAnimation("small_menu_up");
						
						game_gui.SetActive(true);
						
						resume_button_toggle = false;
						
						Time.timeScale = 1;

					}
					
					if (name == "replay_button") 
					{
						//Set background song volume
						GameObject.Find("BackgroundSong").GetComponent<AudioSource>().volume = 0.3f; //change value to mute audio
						
						replay_button_toggle = false;
						
						replay_button_over.transform.position = new Vector3(replay_button_over.transform.position.x, replay_button_over.transform.position.y, -2f);
						replay_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						
						

						
						// Replay reloads the Game scene and resets timeScale to 1, so the new run
						// does not start frozen from the pause.
						Application.LoadLevel("Game");
						
						Time.timeScale = 1;

					}	
					if (name == "menu_button") 
					{
						//Set background song volume
						GameObject.Find("BackgroundSong").GetComponent<AudioSource>().volume = 0.3f; //change value to mute audio
						
						menu_button_toggle = false;
						menu_button_over.transform.position = new Vector3(menu_button_over.transform.position.x, menu_button_over.transform.position.y, -2f);						
						menu_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");	


						// Same as replay but loads the MainMenu scene instead, after putting the
						// song volume back to 0.3.
						Application.LoadLevel("MainMenu");
						
						Time.timeScale = 1;

					}
					
					if (name == "leaderboards_button") 
					{
						leaderboards_button_toggle = false;
						leaderboards_button_over.transform.position = new Vector3(leaderboards_button_over.transform.position.x, leaderboards_button_over.transform.position.y, -2f);
						leaderboards_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						
						
						// Authenticate returns at once and reports through the callback, so the
						// leaderboard UI is asked for there once sign-in has finished.
						if (!Social.localUser.authenticated) 
						{
													
							Social.localUser.Authenticate(
								(bool success) =>
							{
								if (success)
								{
									PlayerPrefs.SetInt("GoogleGameServices", 1);
									Social.ShowLeaderboardUI();
								}
							});
						}
						else
							Social.ShowLeaderboardUI();

					}
					
					if (name == "achievements_button") 
					{
						achievements_button_toggle = false;
						achievements_button_over.transform.position = new Vector3(achievements_button_over.transform.position.x, achievements_button_over.transform.position.y, -2f);
						achievements_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						
						
						// Follows the leaderboard branch: sign in first if needed and open the
						// achievements screen from the callback, recording a successful sign-in in
						// the GoogleGameServices preference; a failed sign-in shows nothing.
						if (!Social.localUser.authenticated) 
						{
													
							Social.localUser.Authenticate(
								(bool success) =>
							{
								if (success)
								{
									PlayerPrefs.SetInt("GoogleGameServices", 1);
									Social.ShowAchievementsUI();
								}
							});
						}
						else
							Social.ShowAchievementsUI();

					}
	
					//~~~~Toggle get more button accept~~~~~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "ok_getcoin_button") 					
					{
						//trigger video ads here
						
						
						ok_getcoin_button_toggle = false;
						ok_getcoin_button.transform.position = new Vector3(ok_getcoin_button.transform.position.x, ok_getcoin_button.transform.position.y, -2f);
						ok_getcoin_button.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						
						
						// Clearing the overlay alpha before the video starts leaves the screen
						// undimmed when the ad ends.
						fade_object.guiTexture.color = new Color(fade_object.guiTexture.color.r, fade_object.guiTexture.color.g, fade_object.guiTexture.color.b, 0);
						
						// The rewarded video is requested through the ad manager found in Start.
						adcolony_manager2_script.show_incentivized("YOUR_ADCOLONY_ZONE_ID");

					}	
					
					//Toggle get more button cancel ~~~~~~~~~~~~~~~~~~~~~~~~~~~
					if (name == "no_getcoin_button") 
					{					
						no_getcoin_button_toggle = false;
						no_getcoin_button.transform.position = new Vector3(no_getcoin_button.transform.position.x, no_getcoin_button.transform.position.y, -2f);	
						no_getcoin_button.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						
						// Cancelling hides the coin offer and plays the pause menu's slide-down
						// clip, the same one the pause button uses.
						getmore_coin_menu.SetActive(false);
						pause_menu.GetComponent<AnimationExtension>().PlayAnimation("small_menu_down");

					} 
				}
				else
				{
					//Button set click state for player, released outside the button
					if (name == "pause_button")
					{
						// Released away from the button: if it had been pressed, the highlight and
						// animation go back to the released state, but no action runs.
						if (pause_button_toggle == true)
						{
							pause_button_toggle = false;
							pause_button_over.transform.position = new Vector3(pause_button_over.transform.position.x, pause_button_over.transform.position.y, -2f);
							pause_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}
					
					if (name == "resume_button")
					{
						if (resume_button_toggle == true)
						{
							resume_button_toggle = false;
							resume_button_over.transform.position = new Vector3(resume_button_over.transform.position.x, resume_button_over.transform.position.y, -2f);
							resume_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}
					
					if (name == "replay_button")
					{
						if (replay_button_toggle == true)
						{
							replay_button_toggle = false;
							replay_button_over.transform.position = new Vector3(replay_button_over.transform.position.x, replay_button_over.transform.position.y, -2f);
							replay_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}
					if (name == "menu_button")
					{
						if (menu_button_toggle == true)
						{
							menu_button_toggle = false;
							menu_button_over.transform.position = new Vector3(menu_button_over.transform.position.x, menu_button_over.transform.position.y, -2f);
							menu_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}
					
					if (name == "ok_getcoin_button")
					{
						if (ok_getcoin_button_toggle == true)
						{
							ok_getcoin_button_toggle = false;
							ok_getcoin_button.transform.position = new Vector3(ok_getcoin_button.transform.position.x, ok_getcoin_button.transform.position.y, -2f);
							ok_getcoin_button.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}
					if (name == "no_getcoin_button")
					{
						if (no_getcoin_button_toggle == true)
						{
							no_getcoin_button_toggle = false;
							no_getcoin_button.transform.position = new Vector3(no_getcoin_button.transform.position.x, no_getcoin_button.transform.position.y, -2f);
							no_getcoin_button.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}
					if (name == "leaderboards_button")
					{
						if (leaderboards_button_toggle == true)
						{
							leaderboards_button_toggle = false;
							leaderboards_button_over.transform.position = new Vector3(leaderboards_button_over.transform.position.x, leaderboards_button_over.transform.position.y, -2f);
							leaderboards_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}		
					if (name == "achievements_button")
					{
						if (achievements_button_toggle == true)
						{
							achievements_button_toggle = false;
							achievements_button_over.transform.position = new Vector3(achievements_button_over.transform.position.x, achievements_button_over.transform.position.y, -2f);
							achievements_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						}
					}	
				}
			}
		}
	}
}
