/*
 * Runs a splash screen: plays logo animations, counts launches in PlayerPrefs, fills a loading bar
 * and loads MainMenu after 3.5 seconds.
 */
using UnityEngine;

public class splash_animation : MonoBehaviour
{
	public GameObject 	logo_object;
	public GameObject 	small_slice,big_slice,finalslice_logo;
	public AudioClip 	drop_fx;
	public float 		time_counter;
	public bool			play_drop_fx,play_animation,level_started;
	public GameObject 	loading_bar;

	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		logo_object.animation.Play("logo_scale");
		
		// Later launches increment #Played; the first sets FirstPlay and starts #Played at 1.
		if (PlayerPrefs.GetInt("FirstPlay") == 1 )
		{
			PlayerPrefs.SetInt ("#Played",PlayerPrefs.GetInt("#Played")+1);
		}
		else if(PlayerPrefs.GetInt("FirstPlay") != 1)
		{
			PlayerPrefs.SetInt ("FirstPlay",1);
			PlayerPrefs.SetInt ("#Played", 1);
		}
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		// The flag limits the drop sound and rotation to the first collision.
		if(!play_drop_fx)
		{
			AudioSource.PlayClipAtPoint(drop_fx,collision.transform.position);
			logo_object.animation.Play("logo_rotate");
			play_drop_fx = true;
		}
	}
	
	void Update () 
	{
		// The bar grows 0.4 per frame, regardless of frame time.
		loading_bar.GetComponent<EnergyBar>().valueCurrent += 0.4f;
		time_counter += Time.deltaTime;
		// This checks the Animation on this object, not logo_object, and play_animation starts the
		// sequence once.
		if(play_drop_fx && !animation.IsPlaying("logo_rotate") && !play_animation)
		{
			small_slice.animation.Play("slice_2");
			finalslice_logo.animation.Play("finalslice_fade");
			logo_object.animation.Play("logo_move");
			big_slice.animation.Play("slice1");
			play_animation = true;
		}
		
		// level_started stops LoadLevel repeating before the scene switches.
		if(time_counter >= 3.5f && !level_started)
		{
			Application.LoadLevel("MainMenu");
			level_started = true;
		}
	}
	
}
