using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sits on "GoogleInAppBilling": asks the store for a product and grants it once paid, then shows
/// the payment menu (index 9). A refused purchase grants nothing.
/// </summary>
public class shop_inappbilling : MonoBehaviour {

	public GameObject payment_menu;

	static readonly Dictionary<string, int> coin_packs = new Dictionary<string, int> {
		{"coinpile_intospace", 1000},
		{"coinbox_intospace", 2500},
		{"coinboxlarge_intospace", 5000},
		{"coinchest_intospace", 10000},
		{"coinchestlarge_intospace", 25000},
		{"coinbarrel_intospace", 50000}
	};

	public void purchase_real(string product)
	{
		if(!InAppBilling.Purchase(product))
		{
			Debug.Log("purchase refused: " + product);
			return;
		}
		if(product == "disableads_intospace")
		{
			PlayerPrefs.SetInt("DisableAds", 1);
		}
		else if(product == "doublecoin_intospace")
		{
			PlayerPrefs.SetInt("DoubleCoins", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coin_packs[product]);
		}
		Camera.main.GetComponent<MenuDisabler>().current_menu = 9;
		payment_menu.animation.Play("menu_down");
	}
}
