/*
 * Runs a single flight. Awake picks the ship saved under "CurrentShip", shows only that ship
 * object and turns its stored upgrade digits into flight stats, then starts an in-game ad loading.
 * Once go is set, FixedUpdate plays the launch sequence and hands control to ShipControl when the
 * camera shake has died down. gameisover stores the distance, works out the coins, shows the
 * game-over menu and lets the ship tumble. resetship undoes that so the run can continue, and
 * save_score credits the coins, with latest and latest_score adjusting the total after a continue.
 */
using UnityEngine;

public class MainGameScript : MonoBehaviour 
{
    //Gameobject References

    public bool go;
    /// <summary>
    /// Set by gameisover. Update clears it once the falling ship is more than 8 units from the
    /// camera, and InGameWatchAds.reward_user clears it on a rewarded continue.
    /// </summary>
    public bool gameover;
    public GameObject gameover_menu;
    public GameObject distance_score;
    public GameObject coins_socre;
    /// <summary>
    /// Read at game over: stored truncated under "Distance", used for the coin count, and shown
    /// with " km".
    /// </summary>
    public double distance_metric;
    public double distance_imperial;
    public GameObject gameover_text;
    public GameObject game_gui;
    public GameObject left_bar;
	public GameObject right_bar;
	public GameObject countdown_audio;

    public ShipControl shipcontrol_script;
    public BackgroundScroller backgroundscroller_script;
    public CameraShake camerashake_script;
    public CameraControl camera_control;
    public DraggableGUIElement speedslider;
    public Gauges gauges_script;
    public bool voice_audio_trigger;
    public bool thrust_audio_trigger;
    
    public GameObject background_looper;
    public GameObject smoke;
    public GameObject spaceship_1;
    public GameObject spaceship_2;
    public GameObject spaceship_3;
    public GameObject spaceship_4;
    public GameObject spaceship_5;
    public GameObject spaceship_6;
    public GameObject spaceship_7;
    public GameObject spaceship_8;
    public GameObject spaceship_9;
    public GameObject spaceship_10;
    public GameObject spaceship;
    public float base_specs;
    /// <summary>
    /// Upgrade levels from 0 to 9, each one decimal digit of the ship's saved PlayerPrefs number.
    /// set_ship fills them and ship_specs turns them into the actual_ values below.
    /// </summary>
    public float engine;
    public float handling;
    public float fuel;
    public float damage;
    public float actual_engine;
    public float actual_handling;
    public float actual_fuel;
    public float actual_damage;
    public GameObject thrust_object;
    /// <summary>
    /// Particle emitter on the ship's first child. Start finds it, gameisover stops it, and
    /// resetship and FixedUpdate turn it back on.
    /// </summary>
    private ParticleEmitter thrust;
    /// <summary>
    /// Seconds counted in FixedUpdate while count_time is true. Update shows the sticky ad while
    /// the timer is between 20 and 23, and resetship sets it back to 0.
    /// </summary>
    public float timer;
    public bool count_time;
   

    private bool ison_gameovermenu;
    private bool ison_engine;
    public int why_gameover;
    public float coins;
    public GameObject speed_slider;
    InGameAds ingame_ads;
    public MobileCoreManager mobilecore_manager_script;
    /// <summary>
    /// Once this is true, ad_manager shows no further interstitial; nothing in this class sets it
    /// back.
    /// </summary>
    public bool didShowAd;
    public int latest_score;
    /// <summary>
    /// False until resetship runs. After that, calculate_score keeps latest_score from the earlier
    /// game over, and save_score takes it back out of the saved coins.
    /// </summary>
    bool latest;

    /// <summary>
    /// set_ship must run before ship_specs, because ship_specs reads the levels that set_ship
    /// decodes. Awake also runs before Start, so spaceship is already chosen when Start looks up
    /// its ShipControl and its thrust child.
    /// </summary>
    void Awake () 
    {
    set_ship();
    ship_specs();
    speedslider = speed_slider.transform.GetChild(0).GetComponent<DraggableGUIElement>();
    gauges_script = gameObject.GetComponent<Gauges>();
    // Expects scene objects named "InGameAds" and "MobileCoreManager". GameObject.Find returns
    // null when one is missing, and calling GetComponent on null throws.
    ingame_ads = GameObject.Find("InGameAds").GetComponent<InGameAds>();
	mobilecore_manager_script = GameObject.Find("MobileCoreManager").GetComponent<MobileCoreManager>();
    ingame_ads.loadAd();
    
    }


   /// <summary>
   /// Each stat is a per-ship base plus a bonus per upgrade level. For example, ship 3 with engine
   /// 2, handling 3, fuel 1 and damage 5 gives engine 0.95+0.12=1.07, damage 3+0.5=3.5, handling
   /// 0.105+1.25*0.03=0.1425 and fuel 120+1=121. The levels are floats, so damage/10 and
   /// handling/100 keep their fractions.
   /// </summary>
   void ship_specs()
    {
    switch(PlayerPrefs.GetInt("CurrentShip"))
    {
    // Case 0, the value of an unset key, gives the same stats as case 1. Any value outside 0 to 10
    // matches no case and leaves the actual_ stats unchanged.
    case 0:
    actual_engine = 0.62f + (0.06f * engine);
	actual_damage = 1f + (damage/10); 
    actual_fuel = 30f + fuel; 
    actual_handling = 0.08f + (1.25f * (handling/100)); 
    break;
	
	case 1:
    actual_engine = 0.62f + (0.06f * engine);
	actual_damage = 1f + (damage/10); 
    actual_fuel = 30f + fuel; 
    actual_handling = 0.08f + (1.25f * (handling/100)); 
    break;
    
    case 2:
    actual_engine = 0.80f + (0.06f * engine);
    actual_damage = 2f + (damage/10); 
    actual_handling = 0.0925f + (1.25f * (handling/100)); 
    actual_fuel = 70 + fuel;
    break;
    
    case 3:
    actual_engine = 0.95f + (0.06f * engine);
     actual_damage = 3f + (damage/10); 
     actual_handling = 0.105f + (1.25f * (handling/100)); 
     actual_fuel = 120 + fuel;
    break;
    
    case 4:
    actual_engine = 1.25f + (0.06f * engine);
     actual_damage = 4f + (damage/10); 
     actual_handling = 0.117f + (1.25f * (handling/100)); 
     actual_fuel = 160 + fuel;
    break;
    
    case 5:
    actual_engine = 1.55f + (0.06f * engine);
     actual_damage = 5f + (damage/10); 
     actual_handling = 0.132f + (1.25f * (handling/100)); 
     actual_fuel = 200 + fuel;
    break;
    
    case 6:
    actual_engine = 1.85f + (0.06f * engine);
     actual_damage = 6f + (damage/10); 
     actual_handling = 0.142f + (1.25f * (handling/100)); 
     actual_fuel = 260 + fuel;
    break;
    
    case 7:
    actual_engine = 2.15f + (0.06f * engine);
     actual_damage = 7f + (damage/10);
     actual_handling = 0.155f + (1.25f * (handling/100)); 
     actual_fuel = 300 + fuel;
    break;
    
    case 8:
    actual_engine = 2.45f + (0.06f * engine);
     actual_damage = 8f + (damage/10);
     actual_handling = 0.167f + (1.25f * (handling/100)); 
     actual_fuel = 350 + fuel;
    break;
    
    case 9:
    actual_engine = 2.75f + (0.06f * engine);
     actual_damage = 9f + (damage/10);
     actual_handling = 0.182f + (1.25f * (handling/100)); 
     actual_fuel = 400 + fuel;
    break;
    
    case 10:
    actual_engine = 3.05f + (0.06f * engine);
     actual_damage = 10f + (damage/10);
     actual_handling = 0.192f + (1.25f * (handling/100)); 
     actual_fuel = 500 + fuel;
    break;
    }
    }
   
	
    /// <summary>
    /// Activates exactly one of the ten ship objects, points spaceship at it, and decodes that
    /// ship's saved upgrade number.
    /// </summary>
    void set_ship()
    {    
	string level;
	
	switch(PlayerPrefs.GetInt("CurrentShip"))
    {
    // An unset "CurrentShip" reads as 0, which selects ship 1 and its "ship_1" key, the same as
    // case 1.
    case 0:
	spaceship_1.SetActive(true);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_1";
	int default_ship_levels = PlayerPrefs.GetInt(level);
	base_specs = 1;
    spaceship = spaceship_1;
	// The saved number packs four digits. For 2315: engine = 2315/1000 % 10 = 2, handling = 23 %
	// 10 = 3, fuel = 231 % 10 = 1, damage = 2315 % 10 = 5. A key that was never saved reads as 0,
	// so all four levels start at 0.
	engine = (default_ship_levels / 1000) % 10;
	handling = (default_ship_levels / 100) % 10;
    fuel = (default_ship_levels / 10) % 10;
    damage = default_ship_levels % 10;

    break;
	
	case 1:
    spaceship_1.SetActive(true);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_1";
	int ship_1_levels = PlayerPrefs.GetInt(level);
	base_specs = 1;
    spaceship = spaceship_1;
	engine = (ship_1_levels / 1000) % 10;
	handling = (ship_1_levels / 100) % 10;
    fuel = (ship_1_levels / 10) % 10;
    damage = ship_1_levels % 10;

    break;
    
    case 2:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(true);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_2";
	int ship_2_levels = PlayerPrefs.GetInt(level);
	base_specs = 2;
    spaceship = spaceship_2;
	engine = (ship_2_levels / 1000) % 10;
	handling = (ship_2_levels / 100) % 10;
    fuel = (ship_2_levels / 10) % 10;
    damage = ship_2_levels % 10;
    break;
    
    case 3:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(true);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_3";
	int ship_3_levels = PlayerPrefs.GetInt(level);
	base_specs = 3;
    spaceship = spaceship_3;
	engine = (ship_3_levels / 1000) % 10;
	handling = (ship_3_levels / 100) % 10;
    fuel = (ship_3_levels / 10) % 10;
    damage = ship_3_levels % 10;
    break;
    
    case 4:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(true);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_4";
	int ship_4_levels = PlayerPrefs.GetInt(level);
	base_specs = 4;
    spaceship = spaceship_4;
	engine = (ship_4_levels / 1000) % 10;
	handling = (ship_4_levels / 100) % 10;
    fuel = (ship_4_levels / 10) % 10;
    damage = ship_4_levels % 10;
    break;

    case 5:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(true);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_5";
	int ship_5_levels = PlayerPrefs.GetInt(level);
	base_specs = 5;
    spaceship = spaceship_5;
	engine = (ship_5_levels / 1000) % 10;
	handling = (ship_5_levels / 100) % 10;
    fuel = (ship_5_levels / 10) % 10;
    damage = ship_5_levels % 10;
    break;

    case 6:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(true);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_6";
    spaceship = spaceship_6;
	int ship_6_levels = PlayerPrefs.GetInt(level);
	base_specs = 6;
	engine = (ship_6_levels / 1000) % 10;
	handling = (ship_6_levels / 100) % 10;
    fuel = (ship_6_levels / 10) % 10;
    damage = ship_6_levels % 10;
    break;
    
    case 7:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(true);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_7";
	int ship_7_levels = PlayerPrefs.GetInt(level);
	base_specs = 7;
    spaceship = spaceship_7;
	engine = (ship_7_levels / 1000) % 10;
	handling = (ship_7_levels / 100) % 10;
    fuel = (ship_7_levels / 10) % 10;
    damage = ship_7_levels % 10;
    break;

    case 8:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(true);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(false);
	level = "ship_8";
	int ship_8_levels = PlayerPrefs.GetInt(level);
	base_specs = 8;
	spaceship = spaceship_8;
	engine = (ship_8_levels / 1000) % 10;
	handling = (ship_8_levels / 100) % 10;
    fuel = (ship_8_levels / 10) % 10;
    damage = ship_8_levels % 10;
    break;
    
    case 9:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(true);
    spaceship_10.SetActive(false);
	level = "ship_9";
	int ship_9_levels = PlayerPrefs.GetInt(level);
	base_specs = 9;
    spaceship = spaceship_9;
	engine = (ship_9_levels / 1000) % 10;
	handling = (ship_9_levels / 100) % 10;
    fuel = (ship_9_levels / 10) % 10;
    damage = ship_9_levels % 10;
    break;
    
    case 10:
    spaceship_1.SetActive(false);
    spaceship_2.SetActive(false);
    spaceship_3.SetActive(false);
    spaceship_4.SetActive(false);
    spaceship_5.SetActive(false);
    spaceship_6.SetActive(false);
    spaceship_7.SetActive(false);
    spaceship_8.SetActive(false);
    spaceship_9.SetActive(false);
    spaceship_10.SetActive(true);
	level = "ship_10";
	int ship_10_levels = PlayerPrefs.GetInt(level);
	base_specs = 10;
    spaceship = spaceship_10;
	engine = (ship_10_levels / 1000) % 10;
	handling = (ship_10_levels / 100) % 10;
    fuel = (ship_10_levels / 10) % 10;
    damage = ship_10_levels % 10;
    break;
    }
    }
    
    /// <summary>
    /// Brings a finished run back into flight after a rewarded continue. The GUI, engine, camera
    /// movement and background respawn come back on, and the timer restarts from 0.
    /// </summary>
    public void resetship()
    {
		// Marks the run as continued, which changes how calculate_score and save_score treat
		// latest_score.
		latest = true;
        game_gui.SetActive(true);
		shipcontrol_script.start_engine = true;
        timer = 0;
        gauges_script.reset_gauges();
        // Only the horizontal speed is cleared; the y component is kept.
        shipcontrol_script.speed = new Vector3(0,shipcontrol_script.speed.y,0);
		Camera.main.GetComponent<CameraControl>().move_camera = true;
		spaceship.GetComponent<RespawnObjectLoops>().respawn_background = true;
        // Update may have switched the ship off once it fell more than 8 units from the camera, so
        // it is switched back on here.
        spaceship.SetActive(true);
		// Undoes the 0.65 gravity, the velocity, the spin and the mute given at game over.
		spaceship.rigidbody2D.gravityScale = 0;
		spaceship.rigidbody2D.velocity = new Vector3(0,0,0);
		spaceship.rigidbody2D.angularVelocity = 0;
		spaceship.audio.mute = false;
		thrust.emit = true;
		// Placed at x 0, 2.5 units below the camera, upright, keeping its own z.
		spaceship.transform.position = new Vector3(0f,Camera.main.transform.position.y-2.5f,spaceship.transform.position.z);
		spaceship.transform.rotation = Quaternion.identity;
        }
	
   void Start () 
     {
      Debug.Log(PlayerPrefs.GetInt("Distance"));
      shipcontrol_script = spaceship.GetComponent<ShipControl>();
	  thrust = spaceship.transform.GetChild(0).particleEmitter;
	  // Update overwrites this every frame from the speed slider.
	  thrust.worldVelocity = new Vector3(0f,2f,0f);
      backgroundscroller_script = background_looper.GetComponent<BackgroundScroller>();
	  camera_control = Camera.main.gameObject.GetComponent<CameraControl>();
	  camerashake_script = Camera.main.GetComponent<CameraShake>();

     // 0 counts as accelerometer, so a key that was never set gives tilt control; -1 gives the
     // screen buttons.
     if(PlayerPrefs.GetInt("GameControls") == 1 || PlayerPrefs.GetInt("GameControls") == 0)
	  {
	   shipcontrol_script.accelerometer_conrols = true;
	   shipcontrol_script.button_controls = false;
	   }
	   else if(PlayerPrefs.GetInt("GameControls") == -1)
	   {
	   shipcontrol_script.accelerometer_conrols = false;
	   shipcontrol_script.button_controls = true;
	   }

     }
    
	
	void ad_manager()
	{
	if(didShowAd == false)
	{
	ingame_ads.show_interestial();
	didShowAd = true;
	}
	}
	
	//Gameover method
    public void gameisover()
    {
	gameover = true;
    print("Game is Over!");
	// Stored as an int, so 12.9 is saved as 12.
	PlayerPrefs.SetInt("Distance",(int)distance_metric);
	// The coins are computed here so that coins_socre shows the new value a few lines below.
	calculate_score();

    if(why_gameover == 1)
     {
        gameover_text.guiText.text = "Out of fuel"; // out of fuel  = 1
     }
    else if(why_gameover == -1)
    {
        gameover_text.guiText.text = "Crashed  "; // crashed = -1
    }
    coins_socre.guiText.text = coins.ToString();

    // An unset "Distance_unit" reads as 0 and shows kilometres, and -1 shows miles. Any other
    // value leaves the text unchanged.
    if(PlayerPrefs.GetInt("Distance_unit") == 1 || PlayerPrefs.GetInt("Distance_unit") == 0 )
      {
       distance_score.guiText.text = distance_metric+" km";
       }
       else if(PlayerPrefs.GetInt("Distance_unit") == -1 )
       {
       distance_score.guiText.text = distance_imperial+" mi";
       }
	   
    gameover_menu.SetActive(true);
    game_gui.SetActive(false);
    shipcontrol_script.start_engine = false;
	thrust.emit = false;
    spaceship.audio.mute = true;
	// The ship falls with a spin while the camera stays put. Update switches the ship off once it
	// is more than 8 units away.
	spaceship.rigidbody2D.gravityScale = 0.65f;
	spaceship.rigidbody2D.AddTorque(-0.8f);
    Camera.main.GetComponent<CameraControl>().move_camera = false;
   gameover_menu.animation.Play("menu_down");
	spaceship.GetComponent<RespawnObjectLoops>().respawn_background = false;
    ad_manager();
    }

    /// <summary>
    /// Each frame, this finishes the game-over fall, plays the speed slider hint, triggers the
    /// sticky ad and scales the thrust particles.
    /// </summary>
    void Update () 
    {
	if(gameover)
	{
	// Only the vertical gap is measured. Clearing gameover makes this a one-time switch-off.
	if(Mathf.Abs(spaceship.transform.position.y-Camera.main.transform.position.y) > 8)
	{
	spaceship.SetActive(false);
	gameover = false;
	}
	}
    // The speed_button animation is restarted every frame while the ship's y is between 0.01 and
    // 1.
    if(spaceship.transform.position.y > 0.01)
     {
     if(spaceship.transform.position.y < 1)
	  {
        speed_slider.animation.Play("speed_button");
      }
     }
     
	 // Called every frame for the three seconds the timer spends between 20 and 23.
	 if(timer > 20.0 && timer < 23.0)
	 {
	 mobilecore_manager_script.show_stickey();
	 }
	 
    // Thrust particle speed falls as the slider value rises: a value of 0.5 gives 1/0.5+0.5 = 2.5,
    // and a value of 2 gives 1.
    thrust.worldVelocity = new Vector3(0f,(1f/speedslider.value)+0.5f,0f);
     }
	
	/// <summary>
	/// Coins are 1.5 per hundredth of the distance, rounded first. A distance of 12.3456 gives
	/// round(1234.56) = 1235, then 1852.5 coins, or 3705 when "DoubleCoins" is 1. latest_score
	/// takes the truncated value, such as 1852, only before resetship has run.
	/// </summary>
	void calculate_score()
	{
	if(PlayerPrefs.GetInt("DoubleCoins") !=1)
    {
      coins = (Mathf.Round((float)distance_metric*100))*1.5f;
	  if(latest == false)
	  {
	   latest_score = (int)coins;
	   }
    }
     else
    {
      coins = (Mathf.Round((float)distance_metric*100))*1.5f;
	  coins = 2*coins;
	  if(latest == false)
	  {
	   latest_score = (int)coins;
	   }
    }
	}
	
	/// <summary>
	/// Adds (int)coins to the saved "Coins" total. After a continue, it first subtracts
	/// latest_score: 3000 saved, latest_score 1852 and coins 2400 give 3000 - 1852 + 2400 = 3548.
	/// </summary>
	public void save_score()
	{
	if(latest)
    {
     PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-latest_score+(int)coins);
    }
	else if(!latest)
	{
	 PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")+(int)coins);
	}
	}

     /// <summary>
     /// Runs the launch sequence after go is set. The camera follows the ship's upward speed,
     /// shake, smoke and thrust start, and when the shake fades to 0.1, control passes to the ship.
     /// Time.deltaTime here returns the fixed step.
     /// </summary>
     void FixedUpdate()
    {
     if(count_time == true)
	  {
	  timer = timer+Time.deltaTime;
	  }
	 if(go == true)
     {
	   count_time = true;
       // An upward velocity of 5 gives a camera speed of 0.1.
       camera_control.speed = 0.02f * spaceship.rigidbody2D.velocity.y;

      camerashake_script.start = true;
      smoke.particleEmitter.emit = true;
       if(camerashake_script.shake <= 0.8f)
        { 
       thrust.emit = true;
       // thrust_audio_trigger keeps the engine sound from restarting every physics step. An unset
       // "Volume_Music" reads as 0 and counts as sound on.
       if(!thrust_audio_trigger)
	   {
	   if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
	    {
	     spaceship.audio.Play();
        }
		thrust_audio_trigger = true;
       }
       }
       
       // ison_engine is private and set only here, and go is also cleared, so the hand-over
       // happens once.
       if(camerashake_script.shake <= 0.1f && ison_engine == false)
	   {
	    left_bar.animation.Play();
		right_bar.animation.Play();
		Camera.main.GetComponent<CameraControl>().move_camera = true;
		spaceship.GetComponent<RespawnObjectLoops>().respawn_background = true;
		shipcontrol_script.start_engine = true;
		ison_engine = true;
        go = false;

       }
     
     }
    }
}
