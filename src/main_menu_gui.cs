/*
 * Runs the touch buttons of a main menu that is built from GUITexture objects, and moves between
 * menu panels by playing "menu_up" and "menu_down" animations on them. Each frame, Update calls
 * checkTouch unless the survey component's disable flag is set, and it also handles the Escape
 * key. checkTouch handles a touch in two steps. On press it sets the button's toggle and pushes
 * its highlight object to z 104. On release over the button it runs the action and restores the
 * highlight, and on release elsewhere it cancels a pending press. Most menu changes also write a
 * number into MenuDisabler.current_menu on the main camera, so that number follows the panel
 * shown. Sounds play only when the "Volume_Music" preference reads 0 or 1.
 */
using UnityEngine;

/// <summary>
/// Which action runs depends only on the name of the GameObject this component sits on, so one
/// component type serves every button. An object named "MainMenu" is excluded from all touch
/// handling.
/// </summary>
public class main_menu_gui : MonoBehaviour
{
	/// <summary>
	/// Menu panels that are slid in and out by their "menu_up" and "menu_down" animations. Update
	/// also reads the world y position of main_menu and about_menu to decide what Escape does.
	/// </summary>
	public GameObject main_menu;
	public GameObject about_menu;
	public GameObject settings_menu;
	public GameObject shop_menu;
	public GameObject loading_menu;
	public GameObject exit_menu;
	public GameObject login_menu;
	public GameObject tutorial_menu;
	/// <summary>
	/// Highlight objects for each button. A press moves one to z 104 and a release moves it back to
	/// z 0 (or -2 for some cancelled presses). Its parent carries the "button_press" and
	/// "button_release" animations.
	/// </summary>
	public GameObject play_button_over;
	public GameObject shop_button_over;
	public GameObject leaderboards_button_over;
	public GameObject facebook_button_over;
	public GameObject achievments_button_over;
	public GameObject settings_button_over;
	public GameObject about_button_over;
	public GameObject exit_button_over;
	public GameObject back_about_button_over;
	public GameObject yes_exit_button_over;
	public GameObject no_exit_button_over;
	public GameObject signin_button_over;
	public GameObject later_button_over;
	public GameObject next_tutorial_button_over;
	public GameObject tutorial_button_over;
	/// <summary>
	/// Sound sources. audio_menu_fx mostly plays on panel changes, and button_fx on actions that
	/// leave the panel in place.
	/// </summary>
	public GameObject audio_menu_fx;
	public GameObject button_fx;
	/// <summary>
	/// Fetched from the main camera in Start. Its current_menu is set to 0 whenever the main panel
	/// is brought back.
	/// </summary>
	private MenuDisabler menu_disabler;
	/// <summary>
	/// Press flags, one per button. A flag is set on touch-began over its button and cleared on
	/// release. The cancel branch in checkTouch uses it so it only animates a release for a button
	/// that was actually pressed.
	/// </summary>
	public bool play_button_toggle;
	public bool shop_button_toggle;
	public bool leaderboards_button_toggle;
	public bool facebook_button_toggle;
	public bool achievments_button_toggle;
	public bool settings_button_toggle;
	public bool about_button_toggle;
	public bool exit_button_toggle;
	public bool back_about_button_toggle;
	public bool yes_exit_button_toggle;
	public bool no_exit_button_toggle;
	public bool signin_button_toggle;
	public bool later_button_toggle;
	public bool next_tutorial_button_toggle;
	public bool pollfish_button_toggle;
	public bool tutorial_button_toggle;
	/// <summary>
	/// Set on press of "MoreGamesButton". No branch of this script clears it.
	/// </summary>
	public bool more_gmaes_button_toggle;
	/// <summary>
	/// Public, but Start overwrites these from the scene. garage_selectship_script is the exception
	/// and keeps its inspector value when shop_menu is unset.
	/// </summary>
	public garage_selectship garage_selectship_script;
	public InGameAds ingame_ads;
	public MobileCoreManager mobilecore_manager_script;
	public SurveyManager survey_manager;

	
	/// <summary>
	/// Resolves the shared references once. Objects named "AdsManager", "MobileCoreManager" and
	/// "Pollfish_button" must exist with those components, because GameObject.Find returns null
	/// otherwise and the GetComponent call would then throw. Camera.main needs a camera tagged
	/// MainCamera.
	/// </summary>
	private void Start ()
	{
		this.menu_disabler = Camera.main.GetComponent<MenuDisabler>();
		// The shop component is looked up only when a shop panel is assigned. Without one, the
		// shop_button release relies on whatever was set in the inspector.
		if (this.shop_menu)
		{
			this.garage_selectship_script = this.shop_menu.GetComponent<garage_selectship>();
		}
		this.ingame_ads = GameObject.Find("AdsManager").GetComponent<InGameAds>();
		this.mobilecore_manager_script = GameObject.Find("MobileCoreManager").GetComponent<MobileCoreManager>();
		// Every button shares this one survey component, whose disable flag Update checks before
		// reading touches.
		this.survey_manager = GameObject.Find("Pollfish_button").GetComponent<SurveyManager>();
	}
	
	
	/// <summary>
	/// Runs the touch check, then handles Escape as a back key. Escape is still read while touches
	/// are disabled by the survey flag.
	/// </summary>
	private void Update ()
	{
		// While the survey component reports disable, no touch on any menu button is processed, so
		// no flag or highlight changes.
		if (!this.survey_manager.disable)
		{
			this.checkTouch();
		}
		// The panel whose world y is exactly 0 counts as the one on screen. The main panel is
		// tested first, so if both sat at y 0 only the main-to-exit move happens. If neither is at
		// 0, Escape does nothing.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (this.main_menu.transform.position.y == 0f)
			{
				this.main_menu.animation.Play("menu_up");
				this.exit_menu.animation.Play("menu_down");
				// GetInt returns 0 for a missing key, so the sound plays when the preference was
				// never saved (0) or is 1, and stays silent for any other value such as 2.
				if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
				{
					this.audio_menu_fx.audio.Play();
				}
				// Matches the number the exit_button release writes when it opens the same exit
				// panel.
				this.menu_disabler.current_menu = 6;
			}
			else if (this.about_menu.transform.position.y == 0f)
			{
				// On the about panel, Escape does the same as back_about_button: it slides about
				// up and main down, then resets current_menu to 0.
				this.about_menu.animation.Play("menu_up");
				this.main_menu.animation.Play("menu_down");
				if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
				{
					this.audio_menu_fx.audio.Play();
				}
				this.menu_disabler.current_menu = 0;
			}
		}
	}
	
	
	/// <summary>
	/// Handles one touch at a time in two independent checks, one for the began phase and one for
	/// the ended phase. The action for a button runs on release over it whether or not its press
	/// flag was set, so a touch that began elsewhere and ends on the button still fires it.
	/// </summary>
	private void checkTouch ()
	{
		// With two or more fingers down, nothing is processed for the began phase.
		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// HitTest checks the touch's screen position against this object's GUITexture.
				// Each copy of the component therefore only reacts to touches over its own object.
				if (base.gameObject.guiTexture.HitTest(Input.GetTouch(0).position) && base.gameObject.name != "MainMenu")
				{
					Debug.Log(base.gameObject.name);
					switch (base.gameObject.name)
					{
					case "play_button":
						this.play_button_toggle = true;
						// Only the highlight's z changes, keeping its x and y. For example, a
						// highlight at (0.5, 0.3, 0) moves to (0.5, 0.3, 104) while the finger is
						// down.
						this.play_button_over.transform.position = new Vector3(this.play_button_over.transform.position.x, this.play_button_over.transform.position.y, 104f);
						this.play_button_over.transform.parent.animation.Play("button_press");
						break;
					case "shop_button":
						this.shop_button_toggle = true;
						this.shop_button_over.transform.position = new Vector3(this.shop_button_over.transform.position.x, this.shop_button_over.transform.position.y, 104f);
						this.shop_button_over.transform.parent.animation.Play("button_press");
						break;
					case "leaderboards_button":
						this.leaderboards_button_toggle = true;
						this.leaderboards_button_over.transform.position = new Vector3(this.leaderboards_button_over.transform.position.x, this.leaderboards_button_over.transform.position.y, 104f);
						this.leaderboards_button_over.transform.parent.animation.Play("button_press");
						break;
					case "achievments_button":
						this.achievments_button_toggle = true;
						this.achievments_button_over.transform.position = new Vector3(this.achievments_button_over.transform.position.x, this.achievments_button_over.transform.position.y, 104f);
						this.achievments_button_over.transform.parent.animation.Play("button_press");
						break;
					case "facebook_button":
						this.facebook_button_toggle = true;
						this.facebook_button_over.transform.position = new Vector3(this.facebook_button_over.transform.position.x, this.facebook_button_over.transform.position.y, 104f);
						this.facebook_button_over.transform.parent.animation.Play("button_press");
						break;
					case "settings_button":
						this.settings_button_toggle = true;
						this.settings_button_over.transform.position = new Vector3(this.settings_button_over.transform.position.x, this.settings_button_over.transform.position.y, 104f);
						this.settings_button_over.transform.parent.animation.Play("button_press");
						break;
					case "about_button":
						this.about_button_toggle = true;
						this.about_button_over.transform.position = new Vector3(this.about_button_over.transform.position.x, this.about_button_over.transform.position.y, 104f);
						this.about_button_over.transform.parent.animation.Play("button_press");
						break;
					case "exit_button":
						this.exit_button_toggle = true;
						this.exit_button_over.transform.position = new Vector3(this.exit_button_over.transform.position.x, this.exit_button_over.transform.position.y, 104f);
						this.exit_button_over.transform.parent.animation.Play("button_press");
						break;
					case "back_about_button":
						this.back_about_button_toggle = true;
						this.back_about_button_over.transform.position = new Vector3(this.back_about_button_over.transform.position.x, this.back_about_button_over.transform.position.y, 104f);
						this.back_about_button_over.transform.parent.animation.Play("button_press");
						break;
					case "yes_exit_button":
						this.yes_exit_button_toggle = true;
						this.yes_exit_button_over.transform.position = new Vector3(this.yes_exit_button_over.transform.position.x, this.yes_exit_button_over.transform.position.y, 104f);
						this.yes_exit_button_over.transform.parent.animation.Play("button_press");
						break;
					case "no_exit_button":
						this.no_exit_button_toggle = true;
						this.no_exit_button_over.transform.position = new Vector3(this.no_exit_button_over.transform.position.x, this.no_exit_button_over.transform.position.y, 104f);
						this.no_exit_button_over.transform.parent.animation.Play("button_press");
						break;
					case "signin_button":
						this.signin_button_toggle = true;
						this.signin_button_over.transform.position = new Vector3(this.signin_button_over.transform.position.x, this.signin_button_over.transform.position.y, 104f);
						this.signin_button_over.transform.parent.animation.Play("button_press");
						break;
					case "later_button":
						this.later_button_toggle = true;
						this.later_button_over.transform.position = new Vector3(this.later_button_over.transform.position.x, this.later_button_over.transform.position.y, 104f);
						this.later_button_over.transform.parent.animation.Play("button_press");
						break;
					case "next_tutorial_button":
						this.next_tutorial_button_toggle = true;
						this.next_tutorial_button_over.transform.position = new Vector3(this.next_tutorial_button_over.transform.position.x, this.next_tutorial_button_over.transform.position.y, 104f);
						this.next_tutorial_button_over.transform.parent.animation.Play("button_press");
						break;
					// This button and "MoreGamesButton" below only record the press and have no
					// highlight or press animation.
					case "Pollfish_button":
						this.pollfish_button_toggle = true;
						break;
					case "tutorial_button":
						this.tutorial_button_toggle = true;
						this.tutorial_button_over.transform.position = new Vector3(this.tutorial_button_over.transform.position.x, this.tutorial_button_over.transform.position.y, 104f);
						this.tutorial_button_over.transform.parent.animation.Play("button_press");
						break;
					case "MoreGamesButton":
						this.more_gmaes_button_toggle = true;
						break;
					}
				}
			}
		}
		// Same single-touch rule as on press. The ended phase is tested on its own, so press and
		// release can be handled in different frames by the same component.
		if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			if (base.gameObject.guiTexture.HitTest(Input.GetTouch(0).position) && base.gameObject.name != "MainMenu")
			{
				switch (base.gameObject.name)
				{
				// This button has no press step. The sound and the external page both happen on
				// release only.
				case "norrolio_button":
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					Application.OpenURL("www.demogames.example");
					break;
				case "play_button":
					// As an example, a play press then release over the button sets current_menu
					// to 1, puts the highlight back to z 0, slides main up and the loading panel
					// down, and clears the flag.
					this.menu_disabler.current_menu = 1;
					this.play_button_over.transform.position = new Vector3(this.play_button_over.transform.position.x, this.play_button_over.transform.position.y, 0f);
					this.play_button_over.transform.parent.animation.Play("button_release");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.main_menu.animation.Play("menu_up");
					this.loading_menu.animation.Play("menu_down");
					this.play_button_toggle = false;
					break;
				case "shop_button":
					this.menu_disabler.current_menu = 2;
					this.shop_button_over.transform.position = new Vector3(this.shop_button_over.transform.position.x, this.shop_button_over.transform.position.y, 0f);
					this.shop_button_over.transform.parent.animation.Play("button_release");
					this.main_menu.animation.Play("menu_up");
					// The ship view is moved to the current ship first. The header is then built
					// from current_page, and only after that does the shop panel slide in.
					this.garage_selectship_script.goto_current_ship();
					this.garage_selectship_script.header_manager(this.garage_selectship_script.current_page);
					this.shop_menu.animation.Play("menu_down");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.shop_button_toggle = false;
					break;
				case "leaderboards_button":
					this.leaderboards_button_over.transform.position = new Vector3(this.leaderboards_button_over.transform.position.x, this.leaderboards_button_over.transform.position.y, 0f);
					this.leaderboards_button_over.transform.parent.animation.Play("button_release");
					// Leaderboards, achievements and sign-in look up the "GoogleGameServices"
					// object at the moment of the tap rather than caching it in Start. That object
					// must exist then.
					GameObject.Find("GoogleGameServices").GetComponent<GoogleGameServices>().show_leaderboard_ui();
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					this.leaderboards_button_toggle = false;
					break;
				case "achievments_button":
					this.achievments_button_over.transform.position = new Vector3(this.achievments_button_over.transform.position.x, this.achievments_button_over.transform.position.y, 0f);
					this.achievments_button_over.transform.parent.animation.Play("button_release");
					GameObject.Find("GoogleGameServices").GetComponent<GoogleGameServices>().show_achievments_ui();
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					this.achievments_button_toggle = false;
					break;
				case "facebook_button":
					this.facebook_button_over.transform.position = new Vector3(this.facebook_button_over.transform.position.x, this.facebook_button_over.transform.position.y, 0f);
					this.facebook_button_over.transform.parent.animation.Play("button_release");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					// Opens an external page, and the panel does not change.
					Application.OpenURL("https://www.facebook.com/demogames");
					this.facebook_button_toggle = false;
					break;
				case "settings_button":
					// Settings and about change panels the same way as play, with current_menu set
					// to 4 and 5.
					this.menu_disabler.current_menu = 4;
					this.settings_button_over.transform.position = new Vector3(this.settings_button_over.transform.position.x, this.settings_button_over.transform.position.y, 0f);
					this.settings_button_over.transform.parent.animation.Play("button_release");
					this.main_menu.animation.Play("menu_up");
					this.settings_menu.animation.Play("menu_down");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.settings_button_toggle = false;
					break;
				case "about_button":
					this.menu_disabler.current_menu = 5;
					this.about_button_over.transform.position = new Vector3(this.about_button_over.transform.position.x, this.about_button_over.transform.position.y, 0f);
					this.about_button_over.transform.parent.animation.Play("button_release");
					this.main_menu.animation.Play("menu_up");
					this.about_menu.gameObject.animation.Play("menu_down");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.about_button_toggle = false;
					break;
				case "exit_button":
					this.menu_disabler.current_menu = 6;
					this.exit_button_over.transform.position = new Vector3(this.exit_button_over.transform.position.x, this.exit_button_over.transform.position.y, 0f);
					this.exit_button_over.transform.parent.animation.Play("button_release");
					// The interstitial is requested before the exit confirmation panel slides in.
					this.mobilecore_manager_script.show_interstitial();
					this.main_menu.animation.Play("menu_up");
					this.exit_menu.animation.Play("menu_down");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.exit_button_toggle = false;
					break;
				case "signin_button":
					this.signin_button_over.transform.position = new Vector3(this.signin_button_over.transform.position.x, this.signin_button_over.transform.position.y, 0f);
					this.signin_button_over.transform.parent.animation.Play("button_release");
					GameObject.Find("GoogleGameServices").GetComponent<GoogleGameServices>().autheticate_user();
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					this.signin_button_toggle = false;
					break;
				case "later_button":
					this.later_button_over.transform.position = new Vector3(this.later_button_over.transform.position.x, this.later_button_over.transform.position.y, 0f);
					this.later_button_over.transform.parent.animation.Play("button_release");
					// Sets current_menu to 0 together with the main panel coming back. Storing
					// "DontAskForSignIn" as 1 in PlayerPrefs keeps the choice across sessions for
					// whatever code reads that key.
					this.menu_disabler.current_menu = 0;
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					PlayerPrefs.SetInt("DontAskForSignIn", 1);
					this.main_menu.animation.Play("menu_down");
					this.login_menu.animation.Play("menu_up");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.later_button_toggle = false;
					break;
				case "back_about_button":
					this.menu_disabler.current_menu = 0;
					this.back_about_button_over.transform.position = new Vector3(this.back_about_button_over.transform.position.x, this.back_about_button_over.transform.position.y, 0f);
					this.back_about_button_over.transform.parent.animation.Play("button_release");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.about_menu.animation.Play("menu_up");
					this.main_menu.animation.Play("menu_down");
					this.back_about_button_toggle = false;
					break;
				case "yes_exit_button":
					this.yes_exit_button_over.transform.position = new Vector3(this.yes_exit_button_over.transform.position.x, this.yes_exit_button_over.transform.position.y, 0f);
					this.yes_exit_button_over.transform.parent.animation.Play("button_release");
					// Quit is called before the click sound and the flag reset. The remaining
					// lines still run in the same frame.
					Application.Quit();
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					this.yes_exit_button_toggle = false;
					break;
				case "no_exit_button":
					// Declining the exit returns to the main panel, so current_menu goes back to 0
					// as with back_about_button.
					this.menu_disabler.current_menu = 0;
					this.no_exit_button_over.transform.position = new Vector3(this.no_exit_button_over.transform.position.x, this.no_exit_button_over.transform.position.y, 0f);
					this.no_exit_button_over.transform.parent.animation.Play("button_release");
					this.exit_menu.animation.Play("menu_up");
					this.main_menu.animation.Play("menu_down");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					this.no_exit_button_toggle = false;
					break;
				case "next_tutorial_button":
					this.next_tutorial_button_over.transform.position = new Vector3(this.next_tutorial_button_over.transform.position.x, this.next_tutorial_button_over.transform.position.y, 0f);
					this.next_tutorial_button_over.transform.parent.animation.Play("button_release");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					// The tutorial panel must carry a TutorialPage component, because next_page is
					// called on it directly with no null check.
					this.tutorial_menu.GetComponent<TutorialPage>().next_page();
					this.next_tutorial_button_toggle = false;
					break;
				case "Pollfish_button":
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.button_fx.audio.Play();
					}
					// The survey component is taken from this button object itself, not from the
					// survey_manager field. The two are the same only on the object named
					// "Pollfish_button".
					base.gameObject.GetComponent<SurveyManager>().show_survey();
					this.pollfish_button_toggle = false;
					break;
				case "tutorial_button":
					// The tutorial opens from the about panel, which slides up, and current_menu
					// becomes 10.
					this.menu_disabler.current_menu = 10;
					this.tutorial_button_over.transform.position = new Vector3(this.tutorial_button_over.transform.position.x, this.tutorial_button_over.transform.position.y, 0f);
					this.tutorial_button_over.transform.parent.animation.Play("button_release");
					this.about_menu.animation.Play("menu_up");
					this.tutorial_menu.gameObject.animation.Play("menu_down");
					if (PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
					{
						this.audio_menu_fx.audio.Play();
					}
					this.tutorial_button_toggle = false;
					break;
				}
			}
			else
			{
				// Release outside the button cancels a press. A button whose flag is set gets the
				// flag cleared and its release animation played, and no action runs. Without a
				// prior press nothing happens.
				if (base.gameObject.name == "play_button" && this.play_button_toggle)
				{
					this.play_button_toggle = false;
					// On cancel, play, achievements, settings, about and exit move their highlight
					// to z -2. The other buttons use z 0, the same as a completed release.
					this.play_button_over.transform.position = new Vector3(this.play_button_over.transform.position.x, this.play_button_over.transform.position.y, -2f);
					this.play_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "shop_button" && this.shop_button_toggle)
				{
					this.shop_button_toggle = false;
					this.shop_button_over.transform.position = new Vector3(this.shop_button_over.transform.position.x, this.shop_button_over.transform.position.y, 0f);
					this.shop_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "leaderboards_button" && this.leaderboards_button_toggle)
				{
					this.leaderboards_button_toggle = false;
					this.leaderboards_button_over.transform.position = new Vector3(this.leaderboards_button_over.transform.position.x, this.leaderboards_button_over.transform.position.y, 0f);
					this.leaderboards_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "facebook_button" && this.facebook_button_toggle)
				{
					this.facebook_button_toggle = false;
					this.facebook_button_over.transform.position = new Vector3(this.facebook_button_over.transform.position.x, this.facebook_button_over.transform.position.y, 0f);
					this.facebook_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "achievments_button" && this.achievments_button_toggle)
				{
					this.achievments_button_toggle = false;
					this.achievments_button_over.transform.position = new Vector3(this.achievments_button_over.transform.position.x, this.achievments_button_over.transform.position.y, -2f);
					this.achievments_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "settings_button" && this.settings_button_toggle)
				{
					this.settings_button_toggle = false;
					this.settings_button_over.transform.position = new Vector3(this.settings_button_over.transform.position.x, this.settings_button_over.transform.position.y, -2f);
					this.settings_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "about_button" && this.about_button_toggle)
				{
					this.about_button_toggle = false;
					this.about_button_over.transform.position = new Vector3(this.about_button_over.transform.position.x, this.about_button_over.transform.position.y, -2f);
					this.about_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "exit_button" && this.exit_button_toggle)
				{
					this.exit_button_toggle = false;
					this.exit_button_over.transform.position = new Vector3(this.exit_button_over.transform.position.x, this.exit_button_over.transform.position.y, -2f);
					this.exit_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "back_about_button" && this.back_about_button_toggle)
				{
					this.back_about_button_toggle = false;
					this.back_about_button_over.transform.position = new Vector3(this.back_about_button_over.transform.position.x, this.back_about_button_over.transform.position.y, 0f);
					this.back_about_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "yes_exit_button" && this.yes_exit_button_toggle)
				{
					this.yes_exit_button_toggle = false;
					this.yes_exit_button_over.transform.position = new Vector3(this.yes_exit_button_over.transform.position.x, this.yes_exit_button_over.transform.position.y, 0f);
					this.yes_exit_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "no_exit_button" && this.no_exit_button_toggle)
				{
					this.no_exit_button_toggle = false;
					this.no_exit_button_over.transform.position = new Vector3(this.no_exit_button_over.transform.position.x, this.no_exit_button_over.transform.position.y, 0f);
					this.no_exit_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "signin_button" && this.signin_button_toggle)
				{
					this.signin_button_toggle = false;
					this.signin_button_over.transform.position = new Vector3(this.signin_button_over.transform.position.x, this.signin_button_over.transform.position.y, 0f);
					this.signin_button_over.transform.parent.animation.Play("button_release");
				}
				if (base.gameObject.name == "later_button" && this.later_button_toggle)
				{
					this.later_button_toggle = false;
					this.later_button_over.transform.position = new Vector3(this.later_button_over.transform.position.x, this.later_button_over.transform.position.y, 0f);
					this.later_button_over.transform.parent.animation.Play("button_release");
				}
				// This button has no highlight, so cancelling only clears the flag.
				if (base.gameObject.name == "Pollfish_button" && this.pollfish_button_toggle)
				{
					this.pollfish_button_toggle = false;
				}
				if (base.gameObject.name == "tutorial_button" && this.tutorial_button_toggle)
				{
					this.tutorial_button_toggle = false;
					this.tutorial_button_over.transform.position = new Vector3(this.tutorial_button_over.transform.position.x, this.tutorial_button_over.transform.position.y, 0f);
					this.tutorial_button_over.transform.parent.animation.Play("button_release");
				}
			}
		}
	}
}
