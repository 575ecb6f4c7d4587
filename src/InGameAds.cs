/*
 * Caches a Chartboost interstitial at start unless DisableAds is 1. show_interestial shows it once
 * #Played exceeds 2, then caches the next one.
 */
using UnityEngine;
using ChartboostSDK;

public class InGameAds : MonoBehaviour {
				
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("DisableAds") !=1 )
		{
			loadAd ();
		}
	}

	public void loadAd()
	{

	Chartboost.cacheInterstitial (CBLocation.Default);
		
	}

	public void show_interestial()
	{
		if(PlayerPrefs.GetInt("DisableAds") !=1 && PlayerPrefs.GetInt ("#Played")>2)
		{
			Chartboost.showInterstitial(CBLocation.Default);
			loadAd ();
		}
	}



}
