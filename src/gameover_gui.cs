/*
 * Handles a single-finger touch on the continue button's GUI texture on the game-over screen while
 * InGameWatchAds.once is false. Touching down shows the pressed image and plays the press
 * animation and click sound. Lifting inside the button requests an ad through InGameWatchAds when
 * one is available. Lifting outside after a press only restores the button.
 */
using UnityEngine;

public class gameover_gui : MonoBehaviour 
{
	public GameObject gameover_menu;
	public GameObject menu_button_over;
	public GameObject resume_button_over;
	public GameObject replay_button_over;
	public GameObject button_audio;
	public GameObject continue_button_over;
	public GameObject game_gui;
	public GameObject pause_button;
	
	public MainGameScript main_script;
	public Gauges gauge_script;


	public bool continue_button_toggle;
	public bool resume_button_toggle;
	public bool replay_button_toggle;
	public bool menu_button_toggle;
	
	void Start()
	{		
		main_script = GameObject.Find("Main").GetComponent<MainGameScript>();
		gauge_script = GameObject.Find("Main").GetComponent<Gauges>();
		
	}	
	
	void Update()
	{
		// Only exactly one touch counts, and the object's name selects the behaviour, so only the
		// object named continue_button reacts.
		if(Input.touchCount == 1)
		{
		    if(Input.GetTouch(0).phase == TouchPhase.Began)
		    {
		        if(guiTexture.HitTest(Input.GetTouch(0).position) && !GameObject.Find("InGameWatchAds").GetComponent<InGameWatchAds>().once)
		        {		
					if(name == "continue_button") //pressing on the lines
					{
						continue_button_toggle = true;
						// The pressed image moves to z 104 here and back to -2 on release,
						// changing its draw order against the button.
						continue_button_over.transform.position = new Vector3(continue_button_over.transform.position.x, continue_button_over.transform.position.y, 104);
						continue_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_press");
						// Volume_Music values 0 and 1 both play the click; -1 stays silent.
						if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
						{
							button_audio.audio.Play();
						}
					}						
		    	}
		    }
		}
		
		
		if(Input.touchCount == 1)
		{
		    if(Input.GetTouch(0).phase == TouchPhase.Ended)
		    {
		        if(guiTexture.HitTest(Input.GetTouch(0).position))
		        {		
					if(name == "continue_button" && !GameObject.Find("InGameWatchAds").GetComponent<InGameWatchAds>().once) //pressing on the lines
					{						
											
						continue_button_over.transform.position = new Vector3(continue_button_over.transform.position.x, continue_button_over.transform.position.y, -2);
						continue_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
						// If no ad is available, the release only restores the button.
						if(GameObject.Find("InGameWatchAds").GetComponent<InGameWatchAds>().is_ad_available)
						{
							GameObject.Find("InGameWatchAds").GetComponent<InGameWatchAds>().watch_ad();
						}
						
						
						continue_button_toggle = false;
					}
				}	
					else if((name == "continue_button") && (continue_button_toggle == true) &&  !GameObject.Find("InGameWatchAds").GetComponent<InGameWatchAds>().once )
					{			
						// The touch ended outside the button after a press began on it: the press
						// is cancelled and the image restored, with no ad requested.
						continue_button_toggle = false;						
						continue_button_over.transform.position = new Vector3(continue_button_over.transform.position.x, continue_button_over.transform.position.y, -2);
						continue_button_over.transform.parent.GetComponent<AnimationExtension>().PlayAnimation("button_release");
					}
		    }
		}
	}
}
