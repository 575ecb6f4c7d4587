/*
 * Connects the menus to Google Play Games through Unity's Social API. Sign-in success moves from
 * the login menu to the main menu and stores a flag. The leaderboard and achievement screens swap
 * to the login menu (index 7) when signed out, yet still request the platform UI. Score and
 * achievement reports are sent only while signed in, and their results are ignored.
 */
using UnityEngine;
using GooglePlayGames;


public class GoogleGameServices : MonoBehaviour {

	public GameObject login_menu;
	public GameObject main_menu;
	// Use this for initialization
	void Awake() 
	{
		// Activate makes Play Games the Social.Active platform, which the SignOut cast relies on.
		PlayGamesPlatform.Activate ();
	}

	void update_data()
	{
		// Pushes the stored coin and distance totals before opening the board; both are dropped
		// when signed out.
		post_to_leaderboard (PlayerPrefs.GetInt ("Coins"),"LEADERBOARD_COINS_ID"); //id of leaderboard
		post_to_leaderboard (PlayerPrefs.GetInt ("Distance"),"LEADERBOARD_DISTANCE_ID"); // id distance leaderboard
	}

	public void autheticate_user()
	{
		Social.localUser.Authenticate((bool success)=>
		                              { 
			// On failure nothing changes and the login menu stays shown.
			if(success)
			{	
				Camera.main.GetComponent<MenuDisabler>().current_menu = 0;
				login_menu.animation.Play("menu_up");
				main_menu.animation.Play("menu_down");
				PlayerPrefs.SetInt("GoogleGameServices",1);

			}
		}
		);	
	}

	public void show_leaderboard_ui()
	{
		update_data ();
		if(!Social.localUser.authenticated)
		{
			Camera.main.GetComponent<MenuDisabler>().current_menu = 7;
			main_menu.animation.Play("menu_up");
			login_menu.animation.Play("menu_down");	
		}
		Social.ShowLeaderboardUI ();
	}
	public void show_achievments_ui()
	{
		if(!Social.localUser.authenticated)
		{
			Camera.main.GetComponent<MenuDisabler>().current_menu = 7;
			main_menu.animation.Play("menu_up");
			login_menu.animation.Play("menu_down");	
		}
		Social.ShowAchievementsUI ();
	}

	public void disconnect_user()
	{
		((PlayGamesPlatform)Social.Active).SignOut();
	}

	public void post_to_leaderboard(int number , string leaderboard_id)
	{
		if(Social.localUser.authenticated)
		{
			Social.ReportScore (number, leaderboard_id, (bool success) => 
			                    {
				return;
			}
			);
		}
	}

	public void unlock_achievement(string achievement_id)
	{
		if (Social.localUser.authenticated) {
			Social.ReportProgress (achievement_id,100.0f, (bool success) => {
				return;
			}
			);
		}
	}


}
