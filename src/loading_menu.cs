/*
 * Shows a random tip, fills a loading bar at a fixed rate while printing its rounded percentage,
 * then loads the Game scene.
 */
using UnityEngine;

public class loading_menu : MonoBehaviour {

	public GameObject loading_bar;
	public GameObject tip_text;
	public GameObject loading_text;
	public bool started_ad;
	public float percentageLoaded;

	string[] tips = new string[] {"Tip:\nYou can get more \n coins in the shop.",
								  "Tip: \n You can disable the ads \n in the settings menu",
								  "Tip: \nYou can buy new \nspaceships in the garage.",
								  "Tip:\nYou can upgrade your\n spaceship in the garage.",
								  "Tip:\nThe further you go the \n bigger the reward will be." };

	// Use this for initialization
	void Start () {

		// The int overload excludes the upper bound, so i is 0 to 4, one index per tip.
		int i = UnityEngine.Random.Range(0, 5);
		tip_text.guiText.text = tips[i];
	}
	
	// Update is called once per frame
	void Update () {

		loading_text.guiText.text = Mathf.Round(loading_bar.GetComponent<EnergyBar>().valueCurrent).ToString()+"%";

		if (loading_bar.GetComponent<EnergyBar>().valueCurrent > 50 && !started_ad)
		{
			started_ad = true;
		}

		if (loading_bar.GetComponent<EnergyBar>().valueCurrent < 99)
		{
			// Grows by 30 units per second, so from 0 the bar reaches 99 after about 3.3 seconds
			// and the scene load runs.
			loading_bar.GetComponent<EnergyBar>().valueCurrent+= Time.deltaTime * 30;
		}
		else
		{
			Application.LoadLevel("Game");
		}
	}
}
