using UnityEngine;

/// <summary>
/// Re-reads the Coins balance every frame, so changes from save_score show up at once.
/// </summary>
public class MainScript : MonoBehaviour 
{

    private int coins;
    public GameObject budget;
	
	GoogleGameServices game_services; 
	
    // Update is called once per frame
    void Update () 
    {
        coins = PlayerPrefs.GetInt("Coins");
        budget.guiText.text = coins+"";

        }
	
}
