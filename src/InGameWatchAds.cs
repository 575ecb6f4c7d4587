/*
 * Offers a rewarded video that lets the player continue after game over, using the Vungle Android
 * plugin. Start sets up the plugin, finds the MainGameScript on the object named "Main", and then
 * calls check_ad, which swaps the continue button's texture depending on whether a video is ready.
 * When the plugin reports a view, reward_user either resumes the run through resetship or just
 * logs. The handlers are added in OnEnable and removed in OnDisable, so a disabled object gets no
 * plugin callbacks.
 */
using UnityEngine;

public class InGameWatchAds : MonoBehaviour {
	
    public bool is_ad_available;
	public bool is_unityad;
	public bool is_vunglead;
	
    public GameObject continue_button;
    public Sprite is_ad_button;
    public Sprite no_ad_button;
	public GameObject gameover_menu;
	public MainGameScript main_script;
	
	public bool once;
  
    void OnEnable() {
    VungleAndroidManager.onAdStartEvent += onAdStartEvent;
    VungleAndroidManager.onAdEndEvent += onAdEndEvent;
    VungleAndroidManager.onCachedAdAvailableEvent += onCachedAdAvailableEvent;
    VungleAndroidManager.onVideoViewEvent += onVideoViewEvent;
   }
 
   void OnDisable() {
    VungleAndroidManager.onAdStartEvent -= onAdStartEvent;
    VungleAndroidManager.onAdEndEvent -= onAdEndEvent;
    VungleAndroidManager.onCachedAdAvailableEvent -= onCachedAdAvailableEvent;
    VungleAndroidManager.onVideoViewEvent -= onVideoViewEvent;
    }

    // Use this for initialization
    void Start () {
	
	VungleAndroid.init("YOUR_VUNGLE_APP_ID");
	VungleAndroid.setAdOrientation(VungleAdOrientation.AutoRotate);
	VungleAndroid.setSoundEnabled(VungleAndroid.isSoundEnabled());
	
 
    main_script = GameObject.Find("Main").GetComponent<MainGameScript>();
    check_ad();

    }
	
  public void check_ad()
   {
    if(!VungleAndroid.isVideoAvailable())
	{
     is_vunglead = false;
     is_unityad = false;

	 continue_button.guiTexture.texture = no_ad_button.texture;
     is_ad_available = false;
	}
	 

	else if(VungleAndroid.isVideoAvailable())
   {
   is_vunglead = true;
   is_ad_available = true;
   continue_button.guiTexture.texture = is_ad_button.texture;
    }
   }
   
   public void watch_ad()
   {
     // Random.Range with int bounds excludes the upper bound, so this is 0 or 1. On 0 the ad plays
     // only when a video is available; on 1, playAd is called without that check.
     int random = Random.Range(0,2);
	   if(random == 0)
	    {
	       if(VungleAndroid.isVideoAvailable())
		    {  
	        VungleAndroid.playAd(false, "user");
           }
       }
    else if(random == 1)
    {  
	 VungleAndroid.playAd(false, "user");
    }
   }
   
   public void reward_user(bool reward)
   {
    if(reward == true)
	{
	 once = true; 
	 continue_button.guiTexture.texture = no_ad_button.texture;
	 gameover_menu.animation.Play("menu_up");
     // Clearing gameover before resetship keeps MainGameScript.Update from switching the ship off
     // again after it is reactivated.
     main_script.gameover = false;
     main_script.resetship();
	}
	
	else if(reward == false)
	{
	 Debug.Log("no reward");
	}
	
   }
  
   void onAdStartEvent()
   {
	}
	
   void onAdEndEvent()
   {
	}
 
   void onCachedAdAvailableEvent()
   {
	is_vunglead = true;
   }
   
   void onVideoViewEvent(double watched, double length)
    {
     // Only a view whose watched time equals the full length earns the reward.
     if(watched == length)
	  {
	  reward_user(true);
	  }
	  else
	  {
	  reward_user(false);
	  }
   }
	
}
