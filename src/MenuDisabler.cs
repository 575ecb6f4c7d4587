/*
 * Chooses which menu slides in when the scene wakes, based on saved preferences and the local
 * user's sign-in state, then every frame switches each tracked menu object on or off. Awake and
 * other scripts set current_menu to the number of the selected menu. Update compares it against a
 * fixed number per menu and deactivates any menu that has moved to y 1.0 or higher, unless it is
 * the selected one. main_menu and like_menu are not managed by Update.
 */
using UnityEngine;
using System;

public class MenuDisabler : MonoBehaviour {

	/// <summary>
	/// Selected menu number, as matched in Awake and Update: 0 main, 1 loading, 3 more coins, 4
	/// settings, 5 about, 6 exit, 7 login, 8 ads, 9 payment, 10 tutorial, 11 reset, 12 need coins.
	/// </summary>
	public int current_menu =0;
	public GameObject main_menu;
	public GameObject loading_menu;
	public GameObject shop_menu;
	public GameObject about_menu;
	public GameObject settings_menu;
	public GameObject morecoins_menu;
	public GameObject exit_menu;
	public GameObject login_menu;
	public GameObject ads_menu;
	public GameObject payment_menu;
	public GameObject tutorial_menu;
	public GameObject reset_menu;
	public GameObject needcoin_menu;
	public GameObject like_menu;
	private static Action<bool> cm;


	void Awake(){
			// A stored value of 1 shows the tutorial once and moves the value to 2, so the next
			// launch takes the other branch.
			if (PlayerPrefs.GetInt ("#Played") == 1) {
						current_menu = 10;
						tutorial_menu.animation.Play ("menu_down");
						PlayerPrefs.SetInt ("#Played", 2);
				} else {
						if (PlayerPrefs.GetInt ("GoogleGameServices") != 1) {
								if (!Social.localUser.authenticated) {
										// With no saved Google setting and no signed-in user, the
										// login prompt is shown unless the player chose not to be
										// asked.
										if (PlayerPrefs.GetInt ("DontAskForSignIn") != 1) {
												current_menu = 7;
												tutorial_menu.animation.Play ("menu_up");
												login_menu.animation.Play ("menu_down");
										} else {
												if (PlayerPrefs.GetInt ("#Played") == 3) {
														like_menu.SetActive (true);
												}else
												{
													current_menu = 0;
													main_menu.animation.Play ("menu_down");
												}
										}
								} else {
										main_menu.animation.Play ("menu_down");
								}
						} else {
								if (PlayerPrefs.GetInt ("#Played") == 3) {
										like_menu.SetActive (true);
								} else {
										current_menu = 0;
										tutorial_menu.animation.Play ("menu_up");
										main_menu.animation.Play ("menu_down");
										// The callback stores 1 whether or not sign-in succeeded,
										// since the success argument is not read.
										Social.localUser.Authenticate ((bool success) => {
							PlayerPrefs.SetInt("GoogleGameServices",1);
							});
								}
						}
				}
	}
	
	void Update () {
		// Same pattern for each menu: at y 1.0 or above and not selected means deactivate,
		// otherwise reactivate if inactive. For example, the about menu at y 3.0 stays active only
		// while current_menu is 5.
		if (about_menu.transform.position.y >=1.0f && current_menu!=5) {
						if (about_menu.activeSelf) {
								about_menu.SetActive (false);
						}
				} else if (!about_menu.activeSelf) {
						about_menu.SetActive (true);
				}

		if (settings_menu.transform.position.y >= 1.0f && current_menu!=4) {
			if (settings_menu.activeSelf) {
				settings_menu.SetActive(false);
			}
		}else if (!settings_menu.activeSelf)
		{
			settings_menu.SetActive(true);
		}
		

		if (morecoins_menu.transform.position.y>=1.0f && current_menu!=3) {
			if (morecoins_menu.activeSelf) {
				morecoins_menu.SetActive(false);
			}
		}else if(!morecoins_menu.activeSelf)
		{
			morecoins_menu.SetActive(true);
		}

		if (loading_menu.transform.position.y>=1.0f && current_menu!=1) {
						if (loading_menu.activeSelf) {
								loading_menu.SetActive (false);
						}
				} else if (!loading_menu.activeSelf) {
						loading_menu.SetActive (true);
				}
		
		if (exit_menu.transform.position.y>=1.0f && current_menu!=6) {
						if (exit_menu.activeSelf) {
								exit_menu.SetActive (false);
						}
				} else if (!exit_menu.activeSelf) {
						exit_menu.SetActive (true);
				}

		if (login_menu.transform.position.y>=1.0f && current_menu!=7) {
						if (login_menu.activeSelf) {
								login_menu.SetActive (false);
						}
				} else if (!login_menu.activeSelf) {
						login_menu.SetActive (true);
				}
		
		if (ads_menu.transform.position.y>=1.0f && current_menu!=8) {
						if (ads_menu.activeSelf) {
								ads_menu.SetActive (false);
						}
				} else if (!ads_menu.activeSelf) {
						ads_menu.SetActive (true);
				}
		
		if (payment_menu.transform.position.y>=1.0f && current_menu!=9) {
			if (payment_menu.activeSelf) {
				payment_menu.SetActive(false);
			}
		}else if (!payment_menu.activeSelf)
		{
			payment_menu.SetActive(true);
		}

		if (tutorial_menu.transform.position.y>=1.0f && current_menu!=10) {
			if (tutorial_menu.activeSelf) {
				tutorial_menu.SetActive(false);
			}
		}else if (!tutorial_menu.activeSelf)
		{
			tutorial_menu.SetActive(true);
		}

		if (reset_menu.transform.position.y>=1.0f && current_menu!=11) {
			if (reset_menu.activeSelf) {
				reset_menu.SetActive(false);
			}
		}else if (!reset_menu.activeSelf)
		{
			reset_menu.SetActive(true);
		}

		if (needcoin_menu.transform.position.y>=1.0f && current_menu!=12) {
			if (needcoin_menu.activeSelf) {
				needcoin_menu.SetActive(false);
			}
		}else if (!needcoin_menu.activeSelf)
		{
			needcoin_menu.SetActive(true);
		}
	}
}
