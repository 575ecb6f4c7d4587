/*
 * Drives the settings screen and its reset-confirmation panel. Each instance sits on one button's
 * GUITexture and picks its behaviour by comparing its GameObject name. When a single touch begins
 * on the button, the script sets that button's flag, moves its over object to z 104 and plays
 * button_press on the over object's parent. When the touch ends on the button with the flag still
 * set, it undoes that, then flips a PlayerPrefs value, switches panels through animations and
 * menu_disabler.current_menu, or starts a purchase. Both phases first call
 * settings_menu_toggle_gui.check() on settings_menu so the button textures follow the stored
 * values.
 */
using UnityEngine;

/// <summary>
/// Every instance exposes the same fields, but only the over object and flag that match its own
/// name are ever used.
/// </summary>
public class settings_menu_gui : MonoBehaviour {
	
/// <summary>
/// main_menu, settings_menu and reset_menu are only moved by playing their menu_up and menu_down
/// clips. settings_menu must also carry a settings_menu_toggle_gui, because check() is called on it
/// for every handled touch.
/// </summary>
public GameObject main_menu;
public GameObject settings_menu;
//menu asetuksia
public GameObject reset_menu;

//asetus nappien overit
public GameObject fx_button_over;
/// <summary>
/// Each over object's parent must have an Animation with button_press and button_release clips,
/// since the parent is animated rather than the over object itself.
/// </summary>
public GameObject sound_button_over;
public GameObject game_control_button_over;
public GameObject reset_game_button_over;
public GameObject disable_ads_button_over;
public GameObject back_settings_button_over;
public GameObject distance_change_button_over;

public GameObject yes_reset_button_over;
public GameObject no_reset_button_over;



/// <summary>
/// A flag is set in the Began pass and cleared in either Ended pass: with the action on a hit, or
/// silently on a miss.
/// </summary>
public bool fx_button_toggle = false;
public bool sound_button_toggle = false;
public bool game_control_button_toggle = false;
public bool reset_game_button_toggle = false;
public bool disable_ads_button_toggle = false;
public bool back_settings_button_toggle = false;
public bool distance_change_button_toggle = false;

public bool yes_reset_button_toggle = false;
public bool no_reset_button_toggle = false;

/// <summary>
/// audio_menu_fx plays on panel changes and audio_guibutton_fx on setting changes. Both are gated
/// on Volume_Music, not on Volume_Fx.
/// </summary>
public GameObject audio_menu_fx;
public GameObject audio_guibutton_fx;
	
 /// <summary>
 /// Found in Start on the main camera. current_menu is written with 0, 11 or 4 as the panels
 /// change.
 /// </summary>
 private MenuDisabler menu_disabler;
 public shop_inappbilling inapp_billing_script;
 public SurveyManager survey_manager;

	// Use this for initialization
	void Start () {
		  // Camera.main needs a camera tagged MainCamera. GameObject.Find returns null for a
		  // missing name, and the chained GetComponent then throws. These lookups replace any
		  // values set in the Inspector.
		  menu_disabler = Camera.main.GetComponent<MenuDisabler>();
		
		  inapp_billing_script = GameObject.Find("GoogleInAppBilling").GetComponent<shop_inappbilling>();
		   survey_manager = GameObject.Find("Pollfish_button").GetComponent<SurveyManager>();
	}
	
	// Update is called once per frame
	void Update () {
		
		 // While survey_manager.disable is true, touches are ignored, but Escape below is still
		 // handled.
		 if (!survey_manager.disable)
        {
            checkTouch();
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        	Debug.Log("meeeeeegy");
            // A y position within ±0.1 is taken to mean the settings panel is resting on screen.
            // Escape pressed in any other state does nothing here.
            if (settings_menu.transform.position.y > -0.1 && settings_menu.transform.position.y < 0.1f)
            {
                menu_disabler.current_menu = 0;
                settings_menu.animation.Play("menu_up");
                main_menu.animation.Play("menu_down");
                // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install
                // counts as sound on. Only -1 silences it.
                if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
                audio_menu_fx.audio.Play();
                }
            }
        }
	}
	
	/// <summary>
	/// Makes two passes over the same touch each frame, one for Began and one for Ended. Only
	/// exactly one finger counts, so a touch that ends while a second finger is down is skipped and
	/// its flag stays set.
	/// </summary>
	void checkTouch()
    {
		
		//nappula alas
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
				// Tests the touch's screen position against this object's own GUITexture.
				if(guiTexture.HitTest(Input.GetTouch(0).position))
                {
					
					// In the Ended pass this runs before any PlayerPrefs change below, so a
					// flipped setting is repainted on the next call to check().
					settings_menu.GetComponent<settings_menu_toggle_gui>().check();
					
					// Names must match the scene objects exactly. An object with any other name
					// only gets the check() call.
					if(((gameObject).name) == "fx_button"){
					fx_button_toggle = true;
					// Only z changes (to 104); x and y are kept, so the over object stays aligned
					// with its button.
					fx_button_over.transform.position = new Vector3(fx_button_over.transform.position.x, fx_button_over.transform.position.y, 104);
					fx_button_over.transform.parent.animation.Play("button_press");
					
					}
					
					if(((gameObject).name) == "sound_button"){
					sound_button_toggle = true;
					sound_button_over.transform.position = new Vector3(sound_button_over.transform.position.x, sound_button_over.transform.position.y, 104);
					sound_button_over.transform.parent.animation.Play("button_press");
					
					}
					
					if(((gameObject).name) == "game_control_button"){
					game_control_button_toggle = true;
					game_control_button_over.transform.position = new Vector3(game_control_button_over.transform.position.x, game_control_button_over.transform.position.y, 104);
					game_control_button_over.transform.parent.animation.Play("button_press");
					}
					if(((gameObject).name) == "distance_change_button"){
					distance_change_button_toggle = true;
					distance_change_button_over.transform.position = new Vector3(distance_change_button_over.transform.position.x, distance_change_button_over.transform.position.y, 104);
					distance_change_button_over.transform.parent.animation.Play("button_press");
					}
					
					if(((gameObject).name) == "reset_game_button"){
					reset_game_button_toggle = true;
					reset_game_button_over.transform.position = new Vector3(reset_game_button_over.transform.position.x, reset_game_button_over.transform.position.y, 104);
					reset_game_button_over.transform.parent.animation.Play("button_press");
					}
					
					if(((gameObject).name) == "back_settings_button"){
					back_settings_button_toggle = true;					
					back_settings_button_over.transform.position = new Vector3(back_settings_button_over.transform.position.x, back_settings_button_over.transform.position.y, 104);
					back_settings_button_over.transform.parent.animation.Play("button_press");
					}
					
					if(((gameObject).name) == "disable_ads_button"){
					disable_ads_button_toggle = true;
					disable_ads_button_over.transform.position = new Vector3(disable_ads_button_over.transform.position.x, disable_ads_button_over.transform.position.y, 104);
					disable_ads_button_over.transform.parent.animation.Play("button_press");
					
					}
					
					// The yes and no buttons live on reset_menu and follow the same press pattern
					// as the settings buttons.
					if(((gameObject).name) == "yes_reset_button"){
					yes_reset_button_toggle = true;
					yes_reset_button_over.transform.position = new Vector3(yes_reset_button_over.transform.position.x, yes_reset_button_over.transform.position.y, 104);
					yes_reset_button_over.transform.parent.animation.Play("button_press");
					}
					
					if(((gameObject).name) == "no_reset_button"){
					no_reset_button_toggle = true;
					no_reset_button_over.transform.position = new Vector3(no_reset_button_over.transform.position.x, no_reset_button_over.transform.position.y, 104);
					no_reset_button_over.transform.parent.animation.Play("button_press");
					}
					
            }
        }
		}
     
		
		//nappula ylös
        if (Input.touchCount == 1)
        {
            // Actions fire on release over the same button, and only when the press began on it.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
				// A release that misses the button goes to the else branch below, which undoes the
				// pressed look without acting.
				if(guiTexture.HitTest(Input.GetTouch(0).position))
                {
					
					settings_menu.GetComponent<settings_menu_toggle_gui>().check();
					
					// Toggle rule used by every setting here: a stored 0 (never set) or 1 becomes
					// -1, and anything else becomes 1. For example, 0 gives -1, -1 gives 1, and a
					// stray 5 also gives 1.
					if(((gameObject).name) == "fx_button" && fx_button_toggle){
					fx_button_over.transform.position = new Vector3(fx_button_over.transform.position.x, fx_button_over.transform.position.y, 0);
					fx_button_over.transform.parent.animation.Play("button_release");
					
					//playerPref
					if(PlayerPrefs.GetInt("Volume_Fx") == 1 || PlayerPrefs.GetInt("Volume_Fx") == 0){
						PlayerPrefs.SetInt("Volume_Fx", -1);
					}
					else{
						PlayerPrefs.SetInt("Volume_Fx", 1);
					}
					
					
					// The click plays after Volume_Fx has flipped, and only when music is on.
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_guibutton_fx.audio.Play();
					}
					
					// The object is looked up by name on every release, so a scene without a
					// BackgroundSong object with BackgroundAudio throws here.
					GameObject.Find("BackgroundSong").
						GetComponent<BackgroundAudio>().change_audio();
					
					fx_button_toggle = false;
					}
					
					if(((gameObject).name) == "sound_button" && sound_button_toggle){
					sound_button_over.transform.position = new Vector3(sound_button_over.transform.position.x, sound_button_over.transform.position.y, 0);
					sound_button_over.transform.parent.animation.Play("button_release");
					
					audio_guibutton_fx.audio.Play();
					
					//playerPref
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_guibutton_fx.audio.Play();
						PlayerPrefs.SetInt("Volume_Music", -1);
					}
					else{
						PlayerPrefs.SetInt("Volume_Music", 1);
					}
					
					sound_button_toggle = false;
					}
					
					if(((gameObject).name) == "game_control_button" && game_control_button_toggle){
					game_control_button_over.transform.position = new Vector3(game_control_button_over.transform.position.x, game_control_button_over.transform.position.y, 0);
					game_control_button_over.transform.parent.animation.Play("button_release");
					
					
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_guibutton_fx.audio.Play();
					}
					
					//peliohjain system
					if(PlayerPrefs.GetInt("GameControls") == 1 || PlayerPrefs.GetInt("GameControls") == 0){
					PlayerPrefs.SetInt("GameControls", -1); //screen controls least
					}
					else{
					PlayerPrefs.SetInt("GameControls", 1);
					}
					
					
					game_control_button_toggle = false;
					}
					
					if(((gameObject).name) == "distance_change_button" && distance_change_button_toggle){
					distance_change_button_over.transform.position = new Vector3(distance_change_button_over.transform.position.x, distance_change_button_over.transform.position.y, 0);
					distance_change_button_over.transform.parent.animation.Play("button_release");
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_guibutton_fx.audio.Play();
					}
					//userunit system
					if(PlayerPrefs.GetInt("Distance_unit") == 1 || PlayerPrefs.GetInt("Distance_unit") == 0){
					PlayerPrefs.SetInt("Distance_unit", -1);
					}
					else{
					PlayerPrefs.SetInt("Distance_unit", 1);
					}
					distance_change_button_toggle = false;
					}
					
					if(((gameObject).name) == "reset_game_button" && reset_game_button_toggle){
					// Opens the confirmation panel: settings slides up and reset_menu slides down.
					menu_disabler.current_menu = 11;
					
					reset_game_button_over.transform.position = new Vector3(reset_game_button_over.transform.position.x, reset_game_button_over.transform.position.y, 0);
					reset_game_button_over.transform.parent.animation.Play("button_release");
					
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_guibutton_fx.audio.Play();
					}
					
					settings_menu.animation.Play("menu_up");
					reset_menu.animation.Play("menu_down");
					
					reset_game_button_toggle = false;
					}
					
					// Performs the same switch as the Escape path in Update: current_menu back to
					// 0, settings up, main menu down.
					if(((gameObject).name) == "back_settings_button" && back_settings_button_toggle){
					menu_disabler.current_menu = 0;
					back_settings_button_over.transform.position = new Vector3(back_settings_button_over.transform.position.x, back_settings_button_over.transform.position.y, 0);
					back_settings_button_over.transform.parent.animation.Play("button_release");
					settings_menu.animation.Play("menu_up");
					main_menu.animation.Play("menu_down");
					
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_menu_fx.audio.Play();
					}
					
					back_settings_button_toggle = false;
					}
					
					if(((gameObject).name) == "disable_ads_button" && disable_ads_button_toggle){
					disable_ads_button_over.transform.position = new Vector3(disable_ads_button_over.transform.position.x, disable_ads_button_over.transform.position.y, 0);
					disable_ads_button_over.transform.parent.animation.Play("button_release");
					
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_guibutton_fx.audio.Play();
					}
					
						// A stored 1 skips the purchase. An unset key (0) or any other value calls
						// purchase_real with the product id string.
						if(PlayerPrefs.GetInt("DisableAds") != 1){
						inapp_billing_script.purchase_real("disableads_intospace");
						}
					
					disable_ads_button_toggle = false;
					}
					
					// This flag and the no flag are cleared before the release animation, while
					// the other buttons clear theirs last. The result is the same either way.
					if(((gameObject).name) == "yes_reset_button" && yes_reset_button_toggle){
					yes_reset_button_toggle = false;
					yes_reset_button_over.transform.position = new Vector3(yes_reset_button_over.transform.position.x, yes_reset_button_over.transform.position.y, 0);
					yes_reset_button_over.transform.parent.animation.Play("button_release");
					
					//hieno efekti
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
						audio_menu_fx.audio.Play();
					}
					
					//tuhoa plyrpref
					PlayerPrefs.DeleteAll();
					// After DeleteAll every key reads 0, which this code treats like 1: fx and
					// music on, accelerometer controls, metric units, and the ads purchase offered
					// again. Keys used elsewhere in the game are erased as well.
					reset_menu.animation.Play("menu_up");
					// Both yes and no set current_menu to 4 and bring the settings panel back
					// down.
					menu_disabler.current_menu = 4;
					settings_menu.animation.Play("menu_down");
					
					}
					if(((gameObject).name) == "no_reset_button" && no_reset_button_toggle){
					no_reset_button_toggle = false;
					no_reset_button_over.transform.position = new Vector3(no_reset_button_over.transform.position.x, no_reset_button_over.transform.position.y, 0);
					no_reset_button_over.transform.parent.animation.Play("button_release");
					
					//hieno efekti
					if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0){
					audio_menu_fx.audio.Play();
					}
					menu_disabler.current_menu = 4;
					reset_menu.animation.Play("menu_up");
					settings_menu.animation.Play("menu_down");
					
					}
					
					
				
            }
			else{
				// Reached when the touch ends off the button. Any button whose flag is set returns
				// to its released look, and no setting changes.
				settings_menu.GetComponent<settings_menu_toggle_gui>().check();
				
				//jos pelaaja varmaan painanut nappulaa pohjaan,
				//eikä päästänyt ylös, optimointi
			
				if(((gameObject).name) == "fx_button" && fx_button_toggle){
					// The flag is cleared first, so a later Ended touch on the button cannot act
					// on this press.
					fx_button_toggle = false;
					fx_button_over.transform.position = new Vector3(fx_button_over.transform.position.x, fx_button_over.transform.position.y, 0);
					fx_button_over.transform.parent.animation.Play("button_release");
					}
					
					if(((gameObject).name) == "sound_button" && sound_button_toggle){
					sound_button_toggle = false;
					sound_button_over.transform.position = new Vector3(sound_button_over.transform.position.x, sound_button_over.transform.position.y, 0);
					sound_button_over.transform.parent.animation.Play("button_release");
					}
					
					if(((gameObject).name) == "game_control_button" && game_control_button_toggle){
					game_control_button_toggle = false;
					game_control_button_over.transform.position = new Vector3(game_control_button_over.transform.position.x, game_control_button_over.transform.position.y, 0);
					game_control_button_over.transform.parent.animation.Play("button_release");
					}
					
					if(((gameObject).name) == "distance_change_button" && distance_change_button_toggle){
					distance_change_button_toggle = false;
					distance_change_button_over.transform.position = new Vector3(distance_change_button_over.transform.position.x, distance_change_button_over.transform.position.y, 0);
					distance_change_button_over.transform.parent.animation.Play("button_release");
					}
					
					if(((gameObject).name) == "reset_game_button" && reset_game_button_toggle){
					reset_game_button_toggle = false;
					reset_game_button_over.transform.position = new Vector3(reset_game_button_over.transform.position.x, reset_game_button_over.transform.position.y, 0);
					reset_game_button_over.transform.parent.animation.Play("button_release");
					
					}
					
					if(((gameObject).name) == "back_settings_button" && back_settings_button_toggle){
					back_settings_button_toggle = false;
					back_settings_button_over.transform.position = new Vector3(back_settings_button_over.transform.position.x, back_settings_button_over.transform.position.y, 0);
					back_settings_button_over.transform.parent.animation.Play("button_release");
					}
					
					if(((gameObject).name) == "disable_ads_button" && disable_ads_button_toggle){
					disable_ads_button_toggle = false;
					disable_ads_button_over.transform.position = new Vector3(disable_ads_button_over.transform.position.x, disable_ads_button_over.transform.position.y, 0);
					disable_ads_button_over.transform.parent.animation.Play("button_release");
					
					}
					
					if(((gameObject).name) == "yes_reset_button" && yes_reset_button_toggle){
					yes_reset_button_toggle = false;
					yes_reset_button_over.transform.position = new Vector3(yes_reset_button_over.transform.position.x, yes_reset_button_over.transform.position.y, 0);
					yes_reset_button_over.transform.parent.animation.Play("button_release");
					}
					if(((gameObject).name) == "no_reset_button" && no_reset_button_toggle){
					no_reset_button_toggle = false;
					no_reset_button_over.transform.position = new Vector3(no_reset_button_over.transform.position.x, no_reset_button_over.transform.position.y, 0);
					no_reset_button_over.transform.parent.animation.Play("button_release");
					}
					
			}
			}
		}
	
}
}
