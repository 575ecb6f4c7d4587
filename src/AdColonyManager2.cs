using UnityEngine;

public class AdColonyManager2 : MonoBehaviour {

	public bool is_ad_avlaible;


	public GameObject pause_menu;
	public GameObject getmorecoins_menu;

	
	// Use this for initialization
	void Start () {

		// Registered in Start, so the reward callback exists before any V4VC ad can finish.
		AdColony.OnV4VCResult = OnV4VCResultGame;
	}

	public void show_ad(string zone)
	{
		if (PlayerPrefs.GetInt ("DisableAds") != 1) {
			AdColony.ShowVideoAd (zone);
		}
	}

	void Update () {
		PerformVideoReadyCheck();
	}
	public void PerformVideoReadyCheck()
	{
		// Polled every frame for one fixed zone only. It does not track the zone passed to
		// show_ad.
		if (AdColony.IsVideoAvailable("vz9546fd7b992449a2b7")) {
			is_ad_avlaible = true;
		} else {
			is_ad_avlaible = false;
		}
	}
	
	// Complete code to show a V4VC reward ad when the button is pressed.
	public void show_incentivized(string zone)
	{
		if (PlayerPrefs.GetInt ("DisableAds") != 1) {
			AdColony.ShowV4VC (false, zone);
		}
	}
	
	// Our callback used to check the results of V4VC.
	void OnV4VCResultGame( bool success, string name, int amount )
	{
		// Grants a flat 500 coins regardless of name or amount, then closes the more-coins menu.
		if( success )
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")+500);
			getmorecoins_menu.SetActive(false);
			pause_menu.GetComponent<AnimationExtension>().PlayAnimation("small_menu_down");
		}

	}
}
