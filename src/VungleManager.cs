/*
 * Plays a Vungle video ad on request and reacts to its events. When the ad starts, the watch
 * button shows the unavailable texture, and onVideoViewEvent records whether the whole video
 * played. When the ad ends, onAdEndEvent plays menu_up on the more-coins menu and menu_down on the
 * ads menu. It then shows either the received message with the coin image or the interrupted
 * message.
 */
using UnityEngine;

public class VungleManager : MonoBehaviour {
	
	public GameObject ads_status_text;
	public GameObject cointex;
	public GameObject ads_menu;
	public bool is_avlaible_video;
	public bool user_didwatch;
	public Sprite avlaibleads_texture;
	public Sprite notavlaibleads_texture;
	public GameObject morecoins_menu;
	public GameObject watch_button;
	
	
	
	/// <summary>
	/// Handlers are attached in OnEnable so they are in place before Start initialises the SDK, and
	/// removed in OnDisable so that no event reaches an object that is off or destroyed.
	/// </summary>
	void OnEnable()
	{
		VungleAndroidManager.onAdStartEvent += onAdStartEvent;
		VungleAndroidManager.onAdEndEvent += onAdEndEvent;
		VungleAndroidManager.onCachedAdAvailableEvent += onCachedAdAvailableEvent;
		VungleAndroidManager.onVideoViewEvent += onVideoViewEvent;
		
		
	}
	
	void OnDisable()
	{
		VungleAndroidManager.onAdStartEvent -= onAdStartEvent;
		VungleAndroidManager.onAdEndEvent -= onAdEndEvent;
		VungleAndroidManager.onCachedAdAvailableEvent -= onCachedAdAvailableEvent;
		VungleAndroidManager.onVideoViewEvent -= onVideoViewEvent;
	}
	

	void Start () {
	
		// Sets landscape orientation, then reapplies the SDK's own current sound setting after
		// init.
		VungleAndroid.init( "YOUR_VUNGLE_APP_ID" );	
		
		//setam orientarea aplicatiei
		VungleAndroid.setAdOrientation(VungleAdOrientation.LandscapeRight);
        VungleAndroid.setSoundEnabled( VungleAndroid.isSoundEnabled() );
		
	}

	
	public void play_ad()
	{		
		VungleAndroid.playAd( false, "user" );
		
	}
	
	void onAdStartEvent()
	{
		watch_button.guiTexture.texture = notavlaibleads_texture.texture;
	}
	
	void onAdEndEvent()
	{
		// Relies on onVideoViewEvent having set user_didwatch for this ad; if it did not, the
		// value left from the previous ad decides.
		if(user_didwatch)
		{
			morecoins_menu.animation.Play("menu_up");
			ads_menu.animation.Play("menu_down");
			cointex.SetActive(true);
			ads_status_text.guiText.text = "You've received";	
			
		}
		else if(!user_didwatch)
		{
			ads_status_text.guiText.text = "Video was intrerupted!";
			morecoins_menu.animation.Play("menu_up");
			ads_menu.animation.Play("menu_down");
			cointex.SetActive(false);			
		}
	}
	
	void onCachedAdAvailableEvent()
	{
	}
	
	void onVideoViewEvent( double watched, double length )
	{		
		// Exact equality: 29.5 watched of 30 counts as not watched.
		user_didwatch = watched == length;
	}
	

	
}
