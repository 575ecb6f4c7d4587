/*
 * Drives one button of the coin shop screens; each instance checks its own object name to pick its
 * flag, sprites and action. A single touch that begins on the button marks it pressed and plays
 * the press look. A touch ending on it plays the release, a sound and the action: sliding between
 * the shop, more-coins, payment, ads and need-coins menus, starting a video ad, or requesting a
 * purchase by product id. A touch ending elsewhere only undoes the press look. Escape returns from
 * the more-coins menu to the shop, and menu changes write a number to the MenuDisabler.
 */
using UnityEngine;

public class morecoins_gui : MonoBehaviour {

	/// <summary>
	/// Highlight sprites for the buttons that have one; a press moves the sprite to z 104, a
	/// release puts it back at z 0, and its parent plays the press and release animations.
	/// </summary>
	public GameObject morecoins_button_over;
	public GameObject back_morecoins_button_over;
	public GameObject doublexcoins_button_over;
	public GameObject ok_payment_button_over;
	public GameObject ok_ads_button_over;
	public GameObject watchvideo_button_over;
	public GameObject back_needcoin_button_over;
	public GameObject need_morecoins_button_over;
	
	/// <summary>
	/// Each flag records that a press began on that button, so a touch ending elsewhere knows to
	/// undo the press look; on a given instance only the flag matching its object name is ever set.
	/// </summary>
	public bool doublexcoins_button_toggle;
	public bool ok_payment_button_toggle;
	public bool ok_ads_button_toggle;
	public bool watchvideo_button_toggle;
	public bool morecoins_button_toggle;
	public bool back_morecoins_button_toggle;
	public bool coin_chestlarge_button_toggle;
	public bool coin_barrel_button_toggle;
	public bool coin_boxlarge_button_toggle;
	public bool coin_pile_button_toggle;
	public bool coin_box_button_toggle;
	public bool coin_chest_button_toggle;
	public bool back_needcoin_button_toggle;
	public bool disable_ads_button_toggle;
	public bool need_morecoins_button_toggle;

	
	/// <summary>
	/// audio_guibutton_fx plays for purchases, the video button and the two OK buttons;
	/// audio_menu_fx plays for the other menu moves and for Escape.
	/// </summary>
	public GameObject audio_guibutton_fx;
	public GameObject audio_menu_fx;
	public GameObject morecoins_menu;
	public GameObject shop_menu;
	public GameObject payment_menu;
	public GameObject ads_menu;
	public GameObject needcoin_menu;
	public GameObject settings_menu;

	/// <summary>
	/// Taken from the main camera in Start; its current_menu receives 0, 2 or 3 as menus change
	/// here.
	/// </summary>
	MenuDisabler menu_disabler;

	/// <summary>
	/// These public references are all reassigned in Start, so values set in the inspector are
	/// replaced.
	/// </summary>
	public shop_inappbilling inapp_billing;
	public garage_selectship garage_selectship_script;
	public WatchVideoAd watch_ad;
	public SurveyManager survey_manager;


	// Use this for initialization
	void Start () {
		// All references are found by component or object name, so the shop menu must carry
		// garage_selectship and objects with these three exact names must exist when Start runs,
		// or later calls on them fail.
		garage_selectship_script = shop_menu.GetComponent<garage_selectship>();
		menu_disabler = Camera.main.GetComponent<MenuDisabler>();
		inapp_billing = GameObject.Find("GoogleInAppBilling").GetComponent<shop_inappbilling>();
		watch_ad = GameObject.Find("WatchAd").GetComponent<WatchVideoAd>();
		survey_manager = GameObject.Find("Pollfish_button").GetComponent<SurveyManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
		// While the survey manager reports disable, touches are ignored entirely, but the Escape
		// check below still runs.
		if (!survey_manager.disable)
			checkTouch();


		
		// Escape acts only while the more-coins menu sits at exactly y 0, which the code treats as
		// shown; it slides that menu up, resets the garage view to the current ship and page,
		// brings the shop down and sets menu 2.
		if (Input.GetKeyDown(KeyCode.Escape)){
		if (morecoins_menu.transform.position.y == 0)
		{
				morecoins_menu.animation.Play ("menu_up");
				garage_selectship_script.goto_current_ship(); 
				garage_selectship_script.header_manager(garage_selectship_script.current_page);
				shop_menu.animation.Play("menu_down"); 
				// PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays when the
				// setting is unset, 0 or 1, and stays silent for any other stored value; every
				// sound below uses the same test.
				if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt ("Volume_Music") == 0){audio_menu_fx.audio.Play();};
				menu_disabler.current_menu = 2;

		}
		}
	}
	
	void checkTouch() {
		// Only a single touch is handled; while more fingers are down, no press, action or undo
		// happens.
		if(Input.touchCount ==1) {
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				// HitTest checks the touch's screen position against this object's GUITexture, so
				// the code needs one on the same object.
				if (guiTexture.HitTest(Input.GetTouch(0).position)){
					// Press: set this button's flag, move its highlight forward to z 104 if it has
					// one, and play the press animation on the highlight's parent or, for buttons
					// without one, on this object's parent.
					if (this.gameObject.name == "ok_ads_button"){ ok_ads_button_toggle = true; ok_ads_button_over.transform.position = new Vector3(ok_ads_button_over.transform.position.x,ok_ads_button_over.transform.position.y,104); ok_ads_button_over.transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "watchvideo_button"){ watchvideo_button_toggle = true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "morecoins_button"){ morecoins_button_toggle = true; morecoins_button_over.transform.position = new Vector3(morecoins_button_over.transform.position.x,morecoins_button_over.transform.position.y,104); morecoins_button_over.transform.parent.animation.Play("button_press"); morecoins_button_over.transform.parent.animation.Stop();}
					if (this.gameObject.name == "need_morecoins_button"){ need_morecoins_button_toggle = true; need_morecoins_button_over.transform.position = new Vector3(need_morecoins_button_over.transform.position.x,need_morecoins_button_over.transform.position.y,104); need_morecoins_button_over.transform.parent.animation.Play("button_press"); need_morecoins_button_over.transform.parent.animation.Stop();}
					if (this.gameObject.name == "back_morecoins_button"){ back_morecoins_button_toggle = true; back_morecoins_button_over.transform.position = new Vector3(back_morecoins_button_over.transform.position.x,back_morecoins_button_over.transform.position.y,104); back_morecoins_button_over.transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "coin_pile_button"){ coin_pile_button_toggle = true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "coin_box_button"){ coin_box_button_toggle = true; transform.parent.animation.Play("button_press");}
					// The object name is coin_box_large_button while the flag is
					// coin_boxlarge_button_toggle; a rename must keep the pair matched in all
					// three branches.
					if (this.gameObject.name == "coin_box_large_button"){ coin_boxlarge_button_toggle = true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "coin_chest_button"){ coin_chest_button_toggle= true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "coin_chest_large_button"){ coin_chestlarge_button_toggle= true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "coin_barrel_button"){ coin_barrel_button_toggle= true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "doublexcoin_button"){ doublexcoins_button_toggle= true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "disableads_button"){ disable_ads_button_toggle= true; transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "ok_payment_button"){ ok_payment_button_toggle = true; ok_payment_button_over.transform.position = new Vector3(ok_payment_button_over.transform.position.x,ok_payment_button_over.transform.position.y,104); ok_payment_button_over.transform.parent.animation.Play("button_press");}
					if (this.gameObject.name == "back_needcoin_button"){ back_needcoin_button_toggle = true; back_needcoin_button_over.transform.position = new Vector3(back_needcoin_button_over.transform.position.x,back_needcoin_button_over.transform.position.y,104); back_needcoin_button_over.transform.parent.animation.Play("button_press");}
				}
			}
			else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				// Release on the button: the action runs even if the touch began elsewhere, since
				// no flag is checked on this path; each branch still clears its own flag.
				if (guiTexture.HitTest(Input.GetTouch(0).position)){
					// OK on the ads menu slides it up and returns to the shop the way Escape does,
					// with menu 2.
					if (this.gameObject.name == "ok_ads_button") {
						ok_ads_button_over.transform.position = new Vector3(ok_ads_button_over.transform.position.x,ok_ads_button_over.transform.position.y,0);
						ok_ads_button_over.transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						ads_menu.animation.Play("menu_up");
						menu_disabler.current_menu = 2;
						// The garage resets to the current ship and its header page before the
						// shop slides down, the same pair of calls used on every path back to the
						// shop.
						garage_selectship_script.goto_current_ship(); 
						garage_selectship_script.header_manager(garage_selectship_script.current_page);
						shop_menu.animation.Play("menu_down"); 
						ok_ads_button_toggle = false;
					}
					if (this.gameObject.name == "watchvideo_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
							// Playing the ad is left to WatchVideoAd; nothing here waits for it or
							// reacts to its result.
							watch_ad.watch_ad();
						watchvideo_button_toggle = false;
					}

					// Opens the more-coins menu from the shop: leaves the garage view, slides the
					// shop up, brings more-coins down and sets menu 3.
					if (this.gameObject.name == "morecoins_button") {
						menu_disabler.current_menu = 3;
						morecoins_button_over.transform.position = new Vector3(morecoins_button_over.transform.position.x,morecoins_button_over.transform.position.y,0);
						morecoins_button_over.transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_menu_fx.audio.Play();}
						garage_selectship_script.exit_garage_menu();
						shop_menu.animation.Play("menu_up");
						morecoins_menu.animation.Play("menu_down");
						morecoins_button_toggle = false;
					}

					// Goes from the need-coins screen straight to the more-coins menu, also as
					// menu 3.
					if (this.gameObject.name == "need_morecoins_button") {
						menu_disabler.current_menu = 3;
						need_morecoins_button_over.transform.position = new Vector3(need_morecoins_button_over.transform.position.x,need_morecoins_button_over.transform.position.y,0);
						need_morecoins_button_over.transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_menu_fx.audio.Play();}
						needcoin_menu.animation.Play("menu_up");
						morecoins_menu.animation.Play("menu_down");
						need_morecoins_button_toggle = false;
					}
					
					// Back to the shop with the same steps as Escape, except current_menu becomes
					// 0 here instead of 2.
					if (this.gameObject.name == "back_morecoins_button") {
						menu_disabler.current_menu = 0;
						back_morecoins_button_over.transform.position = new Vector3(back_morecoins_button_over.transform.position.x,back_morecoins_button_over.transform.position.y,0);
						back_morecoins_button_over.transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_menu_fx.audio.Play();}
						garage_selectship_script.goto_current_ship(); 
						garage_selectship_script.header_manager(garage_selectship_script.current_page);
						morecoins_menu.animation.Play("menu_up");
						shop_menu.animation.Play("menu_down");
						back_morecoins_button_toggle = false;
					}

					// Each purchase button passes its own product id string to purchase_real; this
					// script does nothing more with the outcome than play the release and sound.
					if (this.gameObject.name == "coin_pile_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						inapp_billing.purchase_real("coinpile_intospace");
						coin_pile_button_toggle = false;
					}

					if (this.gameObject.name == "coin_box_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						inapp_billing.purchase_real("coinbox_intospace");
						coin_box_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_box_large_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						inapp_billing.purchase_real("coinboxlarge_intospace");
						coin_boxlarge_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_chest_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						inapp_billing.purchase_real("coinchest_intospace");
						coin_chest_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_chest_large_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						inapp_billing.purchase_real("coinchestlarge_intospace");
						coin_chestlarge_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_barrel_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						inapp_billing.purchase_real("coinbarrel_intospace");
						coin_barrel_button_toggle = false;
					}

					if (this.gameObject.name == "doublexcoin_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						// The double-coins and disable-ads buttons take the same purchase path as
						// the coin packs and differ only in product id.
						inapp_billing.purchase_real("doublecoin_intospace");
						doublexcoins_button_toggle = false;
					}

					if (this.gameObject.name == "disableads_button") {
						transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						inapp_billing.purchase_real("disableads_intospace");
						disable_ads_button_toggle = false;
					}

					// OK on the payment screen slides it up and brings back the more-coins menu as
					// menu 3.
					if (this.gameObject.name == "ok_payment_button") {
						ok_payment_button_over.transform.position = new Vector3(ok_payment_button_over.transform.position.x,ok_payment_button_over.transform.position.y,0);
						ok_payment_button_over.transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_guibutton_fx.audio.Play();}
						menu_disabler.current_menu = 3;
						payment_menu.animation.Play("menu_up");
						morecoins_menu.animation.Play("menu_down");
						ok_payment_button_toggle = false;
					}

					// Back from the need-coins screen goes to the shop, resetting the garage view
					// first and setting menu 2.
					if (this.gameObject.name == "back_needcoin_button") {
						back_needcoin_button_over.transform.position = new Vector3(back_needcoin_button_over.transform.position.x,back_needcoin_button_over.transform.position.y,0);
						back_needcoin_button_over.transform.parent.animation.Play("button_release");
						if (PlayerPrefs.GetInt ("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){ audio_menu_fx.audio.Play();}
						garage_selectship_script.goto_current_ship(); 
						garage_selectship_script.header_manager(garage_selectship_script.current_page);
						menu_disabler.current_menu = 2;
						needcoin_menu.animation.Play("menu_up");
						shop_menu.animation.Play("menu_down");
						back_needcoin_button_toggle = false;
					}
				}
				else {
					// Touch ended off the button: if this button had been pressed, its highlight
					// goes back to z 0 and the release plays with no sound or action, which
					// cancels the press.
					if (this.gameObject.name == "ok_ads_button" && ok_ads_button_toggle) {
						ok_ads_button_over.transform.position = new Vector3(ok_ads_button_over.transform.position.x,ok_ads_button_over.transform.position.y,0);
						ok_ads_button_over.transform.parent.animation.Play("button_release");
						ok_ads_button_toggle = false;
					}
					// The video and purchase buttons have no highlight sprite, so their cancel
					// only replays the release animation on the parent.
					if (this.gameObject.name == "watchvideo_button" && watchvideo_button_toggle) {
						transform.parent.animation.Play("button_release");
						watchvideo_button_toggle = false;
					}
					if (this.gameObject.name == "morecoins_button" && morecoins_button_toggle) {
						morecoins_button_over.transform.position = new Vector3(morecoins_button_over.transform.position.x,morecoins_button_over.transform.position.y,0);
						morecoins_button_over.transform.parent.animation.Play("button_release");
						morecoins_button_toggle = false;
					}
					
					if (this.gameObject.name == "need_morecoins_button" && need_morecoins_button_toggle) {
						need_morecoins_button_over.transform.position = new Vector3(need_morecoins_button_over.transform.position.x,need_morecoins_button_over.transform.position.y,0);
						need_morecoins_button_over.transform.parent.animation.Play("button_release");
						need_morecoins_button_toggle = false;
					}
					
					if (this.gameObject.name == "back_morecoins_button" && back_morecoins_button_toggle) {
						back_morecoins_button_over.transform.position = new Vector3(back_morecoins_button_over.transform.position.x,back_morecoins_button_over.transform.position.y,0);
						back_morecoins_button_over.transform.parent.animation.Play("button_release");
						back_morecoins_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_pile_button" && coin_pile_button_toggle) {
						transform.parent.animation.Play("button_release");
						coin_pile_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_box_button" && coin_box_button_toggle) {
						transform.parent.animation.Play("button_release");
						coin_box_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_box_large_button" && coin_boxlarge_button_toggle) {
						transform.parent.animation.Play("button_release");
						coin_boxlarge_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_chest_button" && coin_chest_button_toggle) {
						transform.parent.animation.Play("button_release");
						coin_chest_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_chest_large_button" && coin_chestlarge_button_toggle) {
						transform.parent.animation.Play("button_release");
						coin_chestlarge_button_toggle = false;
					}
					
					if (this.gameObject.name == "coin_barrel_button" && coin_barrel_button_toggle) {
						transform.parent.animation.Play("button_release");
						coin_barrel_button_toggle = false;
					}
					
					if (this.gameObject.name == "doublexcoin_button" && doublexcoins_button_toggle) {
						transform.parent.animation.Play("button_release");
						doublexcoins_button_toggle = false;
					}
					
					if (this.gameObject.name == "disableads_button" && disable_ads_button_toggle) {
						transform.parent.animation.Play("button_release");
						disable_ads_button_toggle = false;
					}
					
					if (this.gameObject.name == "ok_payment_button" && ok_payment_button_toggle) {
						ok_payment_button_over.transform.position = new Vector3(ok_payment_button_over.transform.position.x,ok_payment_button_over.transform.position.y,0);
						ok_payment_button_over.transform.parent.animation.Play("button_release");
						ok_payment_button_toggle = false;
					}
					
					if (this.gameObject.name == "back_needcoin_button" && back_needcoin_button_toggle) {
						back_needcoin_button_over.transform.position = new Vector3(back_needcoin_button_over.transform.position.x,back_needcoin_button_over.transform.position.y,0);
						back_needcoin_button_over.transform.parent.animation.Play("button_release");
						back_needcoin_button_toggle = false;
					}
				}
			}
		}
	}
}
