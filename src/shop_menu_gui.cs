/*
 * Handles touch input for the shop screen. The same script sits on each shop button and picks its
 * role by comparing its GameObject's name. A single-finger press over its GUITexture marks that
 * button pressed and raises its highlight. A release over it performs the action (tab switch, ship
 * browse, upgrade, purchase, video ad or return to the main menu), and a release elsewhere
 * cancels. Touches are skipped while the survey manager's disable flag is set. Escape returns to
 * the main menu while the shop sits at y 0. Sounds play only when Volume_Music is 1 or 0.
 */
using UnityEngine;

public class shop_menu_gui : MonoBehaviour
{
		
		/// <summary>
		/// Panels moved by their menu_up and menu_down animations when the shop is entered or left.
		/// </summary>
		public GameObject main_menu;
		public GameObject shop_menu;
		public GameObject ad_menu;
		public GameObject needcoin_menu;
	
		/// <summary>
		/// Highlights where only z changes: 104 while pressed and 0 after release (-5 for
		/// watch-ad). The rockets and upgrade tabs use 10 for the chosen tab and -15 for the
		/// others.
		/// </summary>
		public GameObject rockets_button_over;
		public GameObject upgrade_button_over;
		public GameObject paint_button_over;
		public GameObject previousship_button_over;
		public GameObject nextship_button_over;
		public GameObject back_shop_button_over;
		public GameObject watch_ad_button_over;
		public GameObject engine_upgrade_button_over;
		public GameObject handling_upgrade_button_over;
		public GameObject fuel_upgrade_button_over;
		public GameObject durability_upgrade_button_over;
		public GameObject buy_ship_button_over;
	
	    /// <summary>
	    /// Set on touch-down over this button: a release inside acts only with it, and a release
	    /// outside undoes the pressed look.
	    /// </summary>
	    public bool rockets_button_toggle;
	    /// <summary>
	    /// One flag per button; an instance sets only the flag whose name matches its own
	    /// GameObject.
	    /// </summary>
	    public bool upgrade_button_toggle;
	    public bool paint_button_toggle;
		public bool previousship_button_toggle;
		public bool nextship_button_toggle;
		public bool back_shop_button_toggle;
		public bool watch_ad_button_toggle;
		public bool engine_upgrade_button_toggle;
		public bool handling_upgrade_button_toggle;
		public bool fuel_upgrade_button_toggle;
		public bool durability_upgrade_button_toggle;
		public bool buy_ship_button_toggle;

		/// <summary>
		/// Sound sources, played only when Volume_Music is 1 or 0.
		/// </summary>
		public GameObject audio_menu_fx;
		public GameObject audio_guibutton_fx;
		public GameObject select_ship_page;

		/// <summary>
		/// Filled in Start from the main camera, the WatchAd and Pollfish_button objects and
		/// shop_menu's components, so those must exist.
		/// </summary>
		private MenuDisabler menu_disabler;
		private garage_selectship garage_selectship_script;
		private ship_specs ship_specs_script;
		private WatchVideoAd watch_ad;

		/// <summary>
		/// Public, but Start replaces it with the component on Pollfish_button.
		/// </summary>
		public SurveyManager survey_manager;
		
		void Start()
		{	
			menu_disabler		= Camera.main.GetComponent<MenuDisabler>();
			watch_ad			= GameObject.Find ("WatchAd").GetComponent<WatchVideoAd>();
			garage_selectship_script = shop_menu.GetComponent<garage_selectship>();
			ship_specs_script	= shop_menu.GetComponent<ship_specs>();
			survey_manager		= GameObject.Find ("Pollfish_button").GetComponent<SurveyManager>();
		}
	
		void Update()
		{
			// While the survey flag is set, touches are ignored but Escape still works.
			if(!survey_manager.disable)
			{	
				checkTouch();
			}
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// Runs the back button's exit steps except the tab highlight reset and the button
				// release animation.
				if(shop_menu.transform.position.y == 0)
				{
					menu_disabler.current_menu = 0;
					shop_menu.animation.Play("menu_up");
					garage_selectship_script.exit_garage_menu();
					main_menu.animation.Play("menu_down");

					// Both 1 and 0 mean sound on; any other stored value mutes.
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						audio_menu_fx.audio.Play();
					}
				}
			}
		}
	
		private void checkTouch()
		{
			// Only one-finger touches count; with two or more, nothing is pressed or released in
			// that frame.
			if(Input.touchCount == 1)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					// Tests the touch's screen position against this object's GUITexture.
					if(gameObject.guiTexture.HitTest(Input.GetTouch(0).position))
					{
						// The tabs raise their highlight to 104 and click at once. The ship, back,
						// ad, upgrade and buy buttons instead play button_press on the highlight's
						// parent and click on release.
						if(gameObject.name == "rockets_button")
						{
							rockets_button_toggle = true;
							rockets_button_over.transform.position = new Vector3(rockets_button_over.transform.position.x, rockets_button_over.transform.position.y, 104);
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
						}
						if(gameObject.name == "upgrade_button")
						{
							upgrade_button_toggle = true;
							upgrade_button_over.transform.position = new Vector3(upgrade_button_over.transform.position.x, upgrade_button_over.transform.position.y, 104);
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
						}
						if(gameObject.name == "paint_button")
						{
						}
						if(gameObject.name == "previousship_button")
						{
							previousship_button_toggle = true;
							previousship_button_over.transform.position = new Vector3(previousship_button_over.transform.position.x, previousship_button_over.transform.position.y, 104);
							previousship_button_over.transform.parent.animation.Play("button_press");
						}
						if(gameObject.name == "nextship_button")
						{
							nextship_button_toggle = true;
							nextship_button_over.transform.position = new Vector3(nextship_button_over.transform.position.x, nextship_button_over.transform.position.y, 104);
							nextship_button_over.transform.parent.animation.Play("button_press");
							
						}
						if(gameObject.name == "back_shop_button")
						{
							back_shop_button_toggle = true;
							back_shop_button_over.transform.position = new Vector3(back_shop_button_over.transform.position.x, back_shop_button_over.transform.position.y, 104);
							back_shop_button_over.transform.parent.animation.Play("button_press");
						}
						if(gameObject.name == "watchad_button")
						{
							watch_ad_button_toggle = true;
							watch_ad_button_over.transform.position = new Vector3(watch_ad_button_over.transform.position.x, watch_ad_button_over.transform.position.y, 104);
							watch_ad_button_over.transform.parent.animation.Play("button_press");
						}
						if(gameObject.name == "engine_upgrade_button")
						{
							engine_upgrade_button_toggle = true;
							engine_upgrade_button_over.transform.position = new Vector3(engine_upgrade_button_over.transform.position.x, engine_upgrade_button_over.transform.position.y, 104);
							engine_upgrade_button_over.transform.parent.animation.Play("button_press");
						}
						if(gameObject.name == "handling_upgrade_button")
						{
							handling_upgrade_button_toggle = true;
							handling_upgrade_button_over.transform.position = new Vector3(handling_upgrade_button_over.transform.position.x, handling_upgrade_button_over.transform.position.y, 104);
							handling_upgrade_button_over.transform.parent.animation.Play("button_press");
						}
						if(gameObject.name == "fuel_upgrade_button")
						{
							fuel_upgrade_button_toggle = true;
							fuel_upgrade_button_over.transform.position = new Vector3(fuel_upgrade_button_over.transform.position.x, fuel_upgrade_button_over.transform.position.y, 104);
							fuel_upgrade_button_over.transform.parent.animation.Play("button_press");
						}
						if(gameObject.name == "durability_upgrade_button")
						{
							durability_upgrade_button_toggle = true;
							durability_upgrade_button_over.transform.position = new Vector3(durability_upgrade_button_over.transform.position.x, durability_upgrade_button_over.transform.position.y, 104);
							durability_upgrade_button_over.transform.parent.animation.Play("button_press");
						}
						if(gameObject.name == "buy_ship_button")
						{
							buy_ship_button_toggle = true;
							buy_ship_button_over.transform.position = new Vector3(buy_ship_button_over.transform.position.x, buy_ship_button_over.transform.position.y, 104);
							buy_ship_button_over.transform.parent.animation.Play("button_press");
						}
					}
				}
			}
		
			// Release pass; one touch can't be Began and Ended at once, so at most one of the two
			// passes acts in a frame.
			if(Input.touchCount == 1)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					// Acts only if this instance saw the press, so a finger that lands elsewhere
					// and lifts here does nothing.
					if(gameObject.guiTexture.HitTest(Input.GetTouch(0).position))
					{
						// The chosen tab goes to z 10 and the other two to -15.
						if(gameObject.name == "rockets_button" && rockets_button_toggle)
						{
							rockets_button_over.transform.position = new Vector3(rockets_button_over.transform.position.x, rockets_button_over.transform.position.y, 10);
							upgrade_button_over.transform.position = new Vector3(upgrade_button_over.transform.position.x, upgrade_button_over.transform.position.y, -15);
							paint_button_over.transform.position = new Vector3(paint_button_over.transform.position.x, paint_button_over.transform.position.y, -15);

							// Opens the ship pages only while the object named Ship_specs is at
							// positive x; Find runs on each release, so it must exist.
							if(GameObject.Find("Ship_specs").transform.position.x > 0)
							{
								garage_selectship_script.goto_selectship();
							}
							rockets_button_toggle = false;				
						}
						if(gameObject.name == "upgrade_button" && upgrade_button_toggle)
						{
							rockets_button_over.transform.position = new Vector3(rockets_button_over.transform.position.x, rockets_button_over.transform.position.y, -15);
							upgrade_button_over.transform.position = new Vector3(upgrade_button_over.transform.position.x, upgrade_button_over.transform.position.y, 10);
							paint_button_over.transform.position = new Vector3(paint_button_over.transform.position.x, paint_button_over.transform.position.y, -15);
							// Same rule for the upgrades page, keyed on the object named "Upgrades
							// Button".
							if(GameObject.Find("Upgrades Button").transform.position.x > 0)
							{
								garage_selectship_script.goto_upgrades();
							}
							upgrade_button_toggle = false;
						}
						if(gameObject.name == "paint_button")
						{
						}
						// Highlight back to 0, release animation and click, then the garage steps
						// one ship back.
						if(gameObject.name == "previousship_button" && previousship_button_toggle)
						{
							previousship_button_over.transform.position = new Vector3(previousship_button_over.transform.position.x, previousship_button_over.transform.position.y, 0);
							previousship_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
							garage_selectship_script.goto_previousship();
							previousship_button_toggle = false;
						}
						// Mirror of the previous-ship case, stepping one ship forward.
						if(gameObject.name == "nextship_button" && nextship_button_toggle)
						{
							nextship_button_over.transform.position = new Vector3(nextship_button_over.transform.position.x, nextship_button_over.transform.position.y, 0);
							nextship_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
							garage_selectship_script.goto_nextship();
							nextship_button_toggle = false;
						}
						// Sets the menu index to 0, then leaves the garage before sliding the shop
						// up and the main menu down.
						if(gameObject.name == "back_shop_button" && back_shop_button_toggle)
						{
							menu_disabler.current_menu = 0;
							back_shop_button_over.transform.position = new Vector3(back_shop_button_over.transform.position.x, back_shop_button_over.transform.position.y, 0);
							back_shop_button_over.transform.parent.animation.Play("button_release");

							// Back leaves the tab highlights at 1, -1 and -1, not the 10 and -15
							// values a tab press uses.
							rockets_button_over.transform.position = new Vector3(rockets_button_over.transform.position.x, rockets_button_over.transform.position.y, 1);
							upgrade_button_over.transform.position = new Vector3(upgrade_button_over.transform.position.x, upgrade_button_over.transform.position.y, -1);
							paint_button_over.transform.position = new Vector3(paint_button_over.transform.position.x, paint_button_over.transform.position.y, -1);

							garage_selectship_script.exit_garage_menu();
							shop_menu.animation.Play("menu_up");

							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
								audio_menu_fx.audio.Play();
							}
							back_shop_button_toggle = false;

							main_menu.animation.Play("menu_down");
						}
						// Returns to -5, this button's resting z, then asks WatchVideoAd for a
						// video.
						if(gameObject.name == "watchad_button" && watch_ad_button_toggle)
						{
							watch_ad_button_over.transform.position = new Vector3(watch_ad_button_over.transform.position.x, watch_ad_button_over.transform.position.y, -5);
							watch_ad_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
							watch_ad_button_toggle = false;
							watch_ad.watch_ad();
						}
						// Engine and handling clear their flag before acting, fuel and durability
						// after; either way one press gives one upgrade call.
						if(gameObject.name == "engine_upgrade_button" && engine_upgrade_button_toggle)
						{
							engine_upgrade_button_toggle = false;
							engine_upgrade_button_over.transform.position = new Vector3(engine_upgrade_button_over.transform.position.x, engine_upgrade_button_over.transform.position.y, 0);
							engine_upgrade_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
							ship_specs_script.upgrade_engine();
						}
						if(gameObject.name == "handling_upgrade_button" && handling_upgrade_button_toggle)
						{
							handling_upgrade_button_toggle = false;
							handling_upgrade_button_over.transform.position = new Vector3(handling_upgrade_button_over.transform.position.x, handling_upgrade_button_over.transform.position.y, 0);
							handling_upgrade_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
							ship_specs_script.upgrade_handling();
						}
						// Fuel upgrade goes through ship_specs.upgrade_fuel.
						if(gameObject.name == "fuel_upgrade_button" && fuel_upgrade_button_toggle)
						{
							fuel_upgrade_button_over.transform.position = new Vector3(fuel_upgrade_button_over.transform.position.x, fuel_upgrade_button_over.transform.position.y, 0);
							fuel_upgrade_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
							ship_specs_script.upgrade_fuel();
							fuel_upgrade_button_toggle = false;
						}
						// The durability button calls upgrade_damage.
						if(gameObject.name == "durability_upgrade_button" && durability_upgrade_button_toggle)
						{
							durability_upgrade_button_over.transform.position = new Vector3(durability_upgrade_button_over.transform.position.x, durability_upgrade_button_over.transform.position.y, 0);
							durability_upgrade_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
								audio_guibutton_fx.audio.Play();
							}
							ship_specs_script.upgrade_damage();
							durability_upgrade_button_toggle = false;
						}
						// Purchase goes through garage_selectship.buy_ship.
						if(gameObject.name == "buy_ship_button" && buy_ship_button_toggle)
						{
							buy_ship_button_over.transform.position = new Vector3(buy_ship_button_over.transform.position.x, buy_ship_button_over.transform.position.y, 0);
							buy_ship_button_over.transform.parent.animation.Play("button_release");
							if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
							{
							audio_guibutton_fx.audio.Play();
							}
							garage_selectship_script.buy_ship();
							buy_ship_button_toggle = false;
						}
					}
					else
					{
						// Cancels a press released outside: clears the flag and restores the
						// resting look, with no action and no sound. This tab returns to 10
						// without touching the other tabs.
						if(gameObject.name == "rockets_button" && rockets_button_toggle == true)
						{
							rockets_button_toggle = false;
							rockets_button_over.transform.position = new Vector3(rockets_button_over.transform.position.x, rockets_button_over.transform.position.y, 10);
						}
						if(gameObject.name == "upgrade_button" && upgrade_button_toggle == true)
						{
							upgrade_button_toggle = false;
							upgrade_button_over.transform.position = new Vector3(upgrade_button_over.transform.position.x, upgrade_button_over.transform.position.y, 10);
						}
						if(gameObject.name == "paint_button" && paint_button_toggle == true)
						{
						}
						// The ship, back, upgrade and buy buttons drop to z 0 and play
						// button_release, as on a completed press.
						if(gameObject.name == "previousship_button" && previousship_button_toggle == true)
						{
							previousship_button_toggle = false;
							previousship_button_over.transform.position = new Vector3(previousship_button_over.transform.position.x, previousship_button_over.transform.position.y, 0);
							previousship_button_over.transform.parent.animation.Play("button_release");
						}
						if(gameObject.name == "nextship_button" && nextship_button_toggle == true)
						{
							nextship_button_toggle = false;
							nextship_button_over.transform.position = new Vector3(nextship_button_over.transform.position.x, nextship_button_over.transform.position.y, 0);
							nextship_button_over.transform.parent.animation.Play("button_release");
						}
						if(gameObject.name == "back_shop_button" && back_shop_button_toggle == true)
						{
							back_shop_button_toggle = false;
							back_shop_button_over.transform.position = new Vector3(back_shop_button_over.transform.position.x, back_shop_button_over.transform.position.y, 0);
							back_shop_button_over.transform.parent.animation.Play("button_release");
						}
						// The watch-ad highlight returns to -5, its resting value, as on a
						// completed press.
						if(gameObject.name == "watchad_button" && watch_ad_button_toggle == true)
						{
							watch_ad_button_toggle = false;
							watch_ad_button_over.transform.position = new Vector3(watch_ad_button_over.transform.position.x, watch_ad_button_over.transform.position.y, -5);
							watch_ad_button_over.transform.parent.animation.Play("button_release");
						}
						if(gameObject.name == "engine_upgrade_button" && engine_upgrade_button_toggle == true)
						{
							engine_upgrade_button_toggle = false;
							engine_upgrade_button_over.transform.position = new Vector3(engine_upgrade_button_over.transform.position.x, engine_upgrade_button_over.transform.position.y, 0);
							engine_upgrade_button_over.transform.parent.animation.Play("button_release");
						}
						if(gameObject.name == "handling_upgrade_button" && handling_upgrade_button_toggle == true)
						{
							handling_upgrade_button_toggle = false;
							handling_upgrade_button_over.transform.position = new Vector3(handling_upgrade_button_over.transform.position.x, handling_upgrade_button_over.transform.position.y, 0);
							handling_upgrade_button_over.transform.parent.animation.Play("button_release");
						}
						if(gameObject.name == "fuel_upgrade_button" && fuel_upgrade_button_toggle == true)
						{
							fuel_upgrade_button_toggle = false;
							fuel_upgrade_button_over.transform.position = new Vector3(fuel_upgrade_button_over.transform.position.x, fuel_upgrade_button_over.transform.position.y, 0);
							fuel_upgrade_button_over.transform.parent.animation.Play("button_release");
						}
						if(gameObject.name == "durability_upgrade_button" && durability_upgrade_button_toggle == true)
						{
							durability_upgrade_button_toggle = false;
							durability_upgrade_button_over.transform.position = new Vector3(durability_upgrade_button_over.transform.position.x, durability_upgrade_button_over.transform.position.y, 0);
							durability_upgrade_button_over.transform.parent.animation.Play("button_release");
						}
						if(gameObject.name == "buy_ship_button" && buy_ship_button_toggle == true)
						{
							buy_ship_button_toggle = false;
							buy_ship_button_over.transform.position = new Vector3(buy_ship_button_over.transform.position.x, buy_ship_button_over.transform.position.y, 0);
							buy_ship_button_over.transform.parent.animation.Play("button_release");
						}
					}
				}
			}
	    }
}
