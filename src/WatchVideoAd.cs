/*
 * Offers a rewarded video from two providers, Vungle and AdColony. Update polls AdColony's zone
 * every frame into is_adcolony, and check_ad combines that with Vungle's availability to set
 * is_ad_available and both watch button textures. watch_ad picks a provider at random, falls back
 * to the other, then refreshes the buttons. Completion reports from either SDK end in reward_user,
 * which adds 500 coins on success. It then shows the matching text, raises the menu the request
 * came from and drops the ads menu.
 */
using UnityEngine;

public class WatchVideoAd : MonoBehaviour {

	//main button for watching ads in the shop (you get 500 coins)
	public bool is_ad_available;
	
	public bool is_adcolony;
	public bool is_vunglead;
	public GameObject watchad_button_1;
	public GameObject watchad_button_2;
	public Sprite is_ad_button_1;
	public Sprite no_ad_button_1;
	public Sprite is_ad_button_2;	
	public Sprite no_ad_button_2;
	//reference
	public  MenuDisabler menu_disabler;
	//reference to ads menu (the send to server menu)
	public GameObject ads_menu;
	//reference to server not avlaible text
	public GameObject ad_ok_text;
	public GameObject ad_nook_text;
	public GameObject shop_menu;
	public GameObject morecoins_menu;
	public GameObject needcoin_menu;
	
	
	public string appVersion ="version:1.0,store:google";
    public string appId = "YOUR_ADCOLONY_APP_ID";
    public string[] zoneStrings = new string[] {"YOUR_ADCOLONY_ZONE_ID_1", "YOUR_ADCOLONY_ZONE_ID_2", "YOUR_ADCOLONY_ZONE_ID_3"};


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

	// Use this for initialization
	void Start () 
	{	
		
		// AdColony completion results go to OnVideoFinishedMainScene, which rewards only on
		// success.
		AdColony.OnVideoFinished = this.OnVideoFinishedMainScene;
		
		//setup adcolony
		AdColony.Configure(appVersion, appId, new string[] {"YOUR_ADCOLONY_ZONE_ID_1", "YOUR_ADCOLONY_ZONE_ID_2", "YOUR_ADCOLONY_ZONE_ID_3"});		
		
		menu_disabler = Camera.main.GetComponent<MenuDisabler>();
		
		//setup vungle.
		VungleAndroid.init( "YOUR_VUNGLE_APP_ID" );	
		
		//setam orientarea aplicatiei
		VungleAndroid.setAdOrientation(VungleAdOrientation.Portrait);
        VungleAndroid.setSoundEnabled( VungleAndroid.isSoundEnabled() );
		
		// This runs before Update has polled AdColony, so is_adcolony still holds its Inspector
		// value here.
		check_ad();
	}
	
	void Update()
	{
		// Polls every frame; is_adcolony is the AdColony availability that check_ad and watch_ad
		// read.
		PerformVideoReadyCheck();
	}
	
	
	public void PerformVideoReadyCheck()
	{
		if(AdColony.IsVideoAvailable("YOUR_ADCOLONY_ZONE_ID_3"))
		{
			is_adcolony = true;
		}
		else
		{	
			is_adcolony = false;
		}
	}
	
	public void check_ad()
	{
		
		
		//check vungle
		if(!VungleAndroid.isVideoAvailable())
		{
			is_vunglead = false;
			if(!is_adcolony)
			{
				watchad_button_1.guiTexture.texture = no_ad_button_1.texture;
				watchad_button_2.guiTexture.texture = no_ad_button_2.texture;
				is_ad_available = false;
			}
			else if(is_adcolony)
			{
				is_ad_available = true;
				watchad_button_1.guiTexture.texture = is_ad_button_1.texture;
				watchad_button_2.guiTexture.texture = is_ad_button_2.texture;
			}
		}
		else if(VungleAndroid.isVideoAvailable())
		{
			is_vunglead = true;
			is_ad_available = true;
			watchad_button_1.guiTexture.texture = is_ad_button_1.texture;
			watchad_button_2.guiTexture.texture = is_ad_button_2.texture;
		}
	}
	
	public void watch_ad()
	{
		// Random.Range with ints excludes the upper bound, so random is 0 or 1 with equal chance.
		// 0 tries Vungle first and 1 tries AdColony first, each falling back to the other; if
		// neither has a video, nothing plays.
		int random = Random.Range(0,2);
		if(random == 0)
		{
			if(VungleAndroid.isVideoAvailable())
			{
				VungleAndroid.playAd( false, "user" );	
			}
			else if(is_adcolony)
			{
				AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID_3");
			}
		}
		else if(random == 1)
		{
			if(is_adcolony)
			{	
				AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID_3");
			}
			else if(VungleAndroid.isVideoAvailable())
			{
				VungleAndroid.playAd( false, "user");	
			}
		}
		
		// Refreshes the buttons right after the request, so they reflect availability once this ad
		// is taken.
		check_ad();
	}
	
	public void reward_user(bool reward)
	{
		
		// Shared by both providers: switches MenuDisabler to menu 8, shows the ok or failure text,
		// and on success adds 500 to the stored Coins.
		menu_disabler.current_menu = 8;
		
		if(reward)
		{
			ad_nook_text.SetActive(false);
			ad_ok_text.SetActive(true);
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 500 );
		}
		else if(!reward)
		{
			ad_ok_text.SetActive(false);
			ad_nook_text.SetActive(true);
			
		}
		
		//get back to original menus
		if(shop_menu.transform.position.y < 1)
		{
			shop_menu.animation.Play("menu_up");	
		}
		else if(morecoins_menu.transform.position.y < 1)
		{
			morecoins_menu.animation.Play("menu_up");	
		}
		else if(needcoin_menu.transform.position.y < 1)
		{
			needcoin_menu.animation.Play("menu_up");	
		}
		ads_menu.animation.Play("menu_down");
		
	}
	
	//vungle event functions
	void onAdStartEvent()
    {
		
    }
    void onAdEndEvent()
    {
		
    }
    void onCachedAdAvailableEvent()
    {
		// Vungle reports a cached ad, so the buttons turn available without waiting for check_ad.
		is_vunglead = true;
		watchad_button_1.guiTexture.texture = is_ad_button_1.texture;
		watchad_button_2.guiTexture.texture = is_ad_button_2.texture;
		is_ad_available = true;
    }
    void onVideoViewEvent( double watched, double length )
    {
        // Exact equality of watched and length decides the reward: a partly watched video gets
        // reward_user(false).
        if(watched == length)
		{
			reward_user(true);
		}
		else
		{
			reward_user(false);
		}
    }
	
	void OnVideoFinishedMainScene(bool success)
	{
		if(success)
		{	
			reward_user(true);
		}
		else if(!success)
		{
			reward_user(false);
		}
	}
	
}
