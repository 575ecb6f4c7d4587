/*
 * Starts the MobileCore Android client, then shows its offerwall and its sticky ad at most once
 * each per component, and only when ads are not disabled and the stored #Played value is above 2.
 */
using UnityEngine;
using UnityAndroid;
public class MobileCoreManager : MonoBehaviour {

	private MobilecoreAndroid mMobilecoreAndroid;
	
	private bool did_show_inter = false;
	private bool did_show_stick = false;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("DisableAds") != 1 && PlayerPrefs.GetInt("#Played")>2) {
						mMobilecoreAndroid = new MobilecoreAndroid ("YOUR_MOBILECORE_DEV_HASH", 0, this.gameObject, new string[]{
				"ALL_UNITS"
						});
				}
	}

	public void show_interstitial () {
		// Both show methods repeat the conditions from Start, because the client is only created
		// when those conditions held.
		if(!did_show_inter && PlayerPrefs.GetInt ("DisableAds") != 1 && PlayerPrefs.GetInt("#Played")>2){
		mMobilecoreAndroid.ShowOfferwall();
		did_show_inter = true;
		}
	}
	public void show_stickey () {
		if(!did_show_stick && PlayerPrefs.GetInt ("DisableAds") != 1 && PlayerPrefs.GetInt("#Played")>2){
			mMobilecoreAndroid.ShowStickee();
			did_show_stick = true;
		}
	}
}
