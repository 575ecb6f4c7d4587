/*
 * Drives the in-flight gauges for the object named "SpaceShip". Each frame the speed needle
 * follows vertical velocity. While the ship climbs with time running, fuel burns and the altitude
 * is pushed to main_script and shown on screen. Needles run 0 to 100, and reaching 100 on fuel or
 * health runs main_script's game-over and save steps. Awake reads main_script, so it must be
 * assigned before the scene starts.
 */
using UnityEngine;

public class Gauges : MonoBehaviour {

	public GameObject distance_meter;

	public GameObject Spaceship;
	public MainGameScript main_script;
	public ChangeShipTexture change_ship_texture_script;

	public Sprite2D fuel_needle;
	public Sprite2D health_needle;
	public Sprite2D speed_needle;


	public float base_specs;
	public float fuel_specs;
	public float health_specs;

	/// <summary>
	/// Latches so each damage texture swap runs at most once; reset_gauges does not clear them.
	/// </summary>
	private bool didChange_50;
	private bool didChange_75; 

	private double meter;
	private double imperial;
	/// <summary>
	/// 1 or 0 shows km, -1 shows miles, and any other value leaves the readout text unchanged.
	/// </summary>
	private int use_meter;

	public void bonus_fuel()
	{
		// Gives back 40% of the fuel used: a needle at 60 drops to 36.
		fuel_needle.currentValue -= (fuel_needle.currentValue*40)/100;
	}

	public void bonus_health()
	{
		// Repairs 30% of the damage: 50 drops to 35.
		health_needle.currentValue -= (health_needle.currentValue*30)/100;
	}

	public void reset_gauges()
	{
		fuel_needle.currentValue = 0;
		health_needle.currentValue = 0;
	}

	void Awake()
	{
		Spaceship = GameObject.Find("SpaceShip");
		base_specs = main_script.base_specs;

		fuel_specs = main_script.fuel;
		health_specs = main_script.damage;
		use_meter = PlayerPrefs.GetInt("Distance_unit");
	}

	// Update is called once per frame
	void Update () 
	{ 
		// Fuel burn and distance update only while climbing and time runs (not while paused).
		// Speed updates always and reads negative when falling.
		if(Spaceship.rigidbody2D.velocity.y > 0 && Time.timeScale > 0)
		{
			fuelgauge();
			distance();
		}
		speedgauge();

	}

	void speedgauge()
	{
		// Scales vertical speed by 14: 5 units/s reads 70.
		speed_needle.currentValue = Spaceship.rigidbody2D.velocity.y*14;
	}

	void fuelgauge()
	{
			if(fuel_needle.currentValue>=100 && !main_script.gameover)
			{
				main_script.why_gameover = 1;
				main_script.gameisover();
				main_script.save_score();

				Spaceship.rigidbody2D.AddForce(Vector2.up*-1);
			}
			else
			{
				// Burn grows with climb speed, shrinks as actual_fuel grows, and adds a fixed
				// 0.015 per frame: velocity 2 with actual_fuel 100 adds 0.035.
				fuel_needle.currentValue += Spaceship.rigidbody2D.velocity.y/main_script.actual_fuel + 0.015f; 

			}
	}

	public void healthbar(float x)
	{
		// Damage is divided by actual_damage and the needle is clamped at 100: x 20 with
		// actual_damage 4 adds 5.
		if (health_needle.currentValue + x / main_script.actual_damage < 100)
		{
			health_needle.currentValue += x / main_script.actual_damage;
		}
		else if (health_needle.currentValue + x / main_script.actual_damage >= 100)
		{
			health_needle.currentValue = 100;
		}
		// Because of the <75 bound, a hit that jumps from below 50 straight to 75 or more runs
		// only damage_75.
		if( health_needle.currentValue>=50 && health_needle.currentValue<75 && !didChange_50)
		{
			change_ship_texture_script.damage_50();
			didChange_50 = true;
		}
		if( health_needle.currentValue>=75 && !didChange_75)
		{
			change_ship_texture_script.damage_75();
			didChange_75 = true;
		}
		// This path sets gameover itself and has no guard, so every call at 100 repeats the end
		// sequence.
		if(health_needle.currentValue>=100)
		{
				main_script.why_gameover = -1;
				main_script.gameisover();
				main_script.save_score();

				main_script.gameover = true;

		}
	}

	public void unlock_achievement(string achievement_id)
	{
		// Reports full progress without a sign-in check, and the callback ignores the result.
		Social.ReportProgress(achievement_id,100.0f,(bool success)=>
		                      {
			return;
		}
		);
	}

	void distance()
	{
		// At y 10, the base is (100+32)*15 = 1980, which gives 1.98 rounded to 2.0 km, and
		// ×0.000621371 gives 1.2 mi.
		meter = System.Math.Round ((((Spaceship.transform.position.y*10)+32)*15/1000),1);
		imperial = System.Math.Round ((((Spaceship.transform.position.y*10)+32)*15*0.000621371f),1);

		main_script.distance_metric = meter;
		main_script.distance_imperial = imperial;

		if(use_meter == 1 || use_meter == 0)
		{
			distance_meter.guiText.text = meter.ToString() + " km";
		}
		else if(use_meter == -1)
		{
			distance_meter.guiText.text = imperial.ToString() + " mi";
		}
		// Compares the one-decimal value exactly, so a report fires on every climbing frame whose
		// rounded altitude equals a threshold.
		if(meter==20)
		{
			Debug.Log("Troposhpere");
			unlock_achievement("ACHIEVEMENT_TROPOSPHERE_ID");
		}
		else if(meter==70)
		{
			Debug.Log("Stratosphere");
			unlock_achievement("ACHIEVEMENT_STRATOSPHERE_ID");
		}
		else if(meter==100)
		{
			Debug.Log("Mezoshpere");
			unlock_achievement("ACHIEVEMENT_MESOSPHERE_ID");
		}
		else if(meter==500)
		{
			Debug.Log("Termosphere");
			unlock_achievement("ACHIEVEMENT_THERMOSPHERE_ID");
		}
		else if(meter==600)
		{
			Debug.Log("exosphere");
			unlock_achievement("ACHIEVEMENT_EXOSPHERE_ID");
		}
	}

}
