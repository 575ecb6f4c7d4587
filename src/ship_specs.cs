/*
 * Sells upgrades for the ship shown on the garage page. Each of ten ships has one PlayerPrefs
 * integer, "ship_1" to "ship_10", whose decimal digits hold four upgrade levels: thousands for
 * engine, hundreds for handling, tens for fuel and units for damage. Each upgrade method first
 * checks that "Coins" holds at least 500. It then picks the key from
 * garage_selectship.current_page, raises one digit by one and deducts 500 coins. When coins fall
 * short, it sets MenuDisabler to menu 12 and slides the need-coin menu down instead. Start must
 * run before any upgrade call, since it caches both helper components.
 */
using UnityEngine;
 
public class ship_specs : MonoBehaviour {
	
	/// <summary>
	/// Raised with "menu_up" only when an engine upgrade is refused for lack of coins.
	/// </summary>
	public GameObject shop_menu;
	/// <summary>
	/// Slid in with "menu_down" by every upgrade method when coins are below 500.
	/// </summary>
	public GameObject needcoin_menu;
	
	/// <summary>
	/// Supplies current_page, which selects the ship key; fetched from this same GameObject in
	/// Start.
	/// </summary>
	garage_selectship garage_selectship_script;
	/// <summary>
	/// Taken from the main camera in Start; its current_menu is set to 12 on every refused
	/// purchase.
	/// </summary>
	MenuDisabler menu_disabler;
	
	/// <summary>
	/// Both lookups happen once here, so the components must already exist on this object and on
	/// the main camera when the scene starts.
	/// </summary>
	void Start () {
	
		garage_selectship_script=gameObject.GetComponent<garage_selectship>();
		menu_disabler=Camera.main.GetComponent<MenuDisabler>();
	}
	
	/// <summary>
	/// Raises the thousands digit. Example: ship_3 at 2310 gives (2310/1000)%10 = 2, which is below
	/// 5, so it becomes 3310 and Coins drops from 800 to 300.
	/// </summary>
	public void upgrade_engine() {
	
		Debug.Log("megy ez");
		// Exactly 500 coins passes and leaves 0; a missing "Coins" key reads as 0 and fails.
		if ((PlayerPrefs.GetInt("Coins")-500) >= 0){
		
			// Pages outside 1 to 10 match no case, so nothing is bought and no coins are taken.
			switch(garage_selectship_script.current_page){
				
				case 1:
					// Levels run from 0 to 5. A digit already at 5 skips the purchase without
					// charging. Because no digit passes 5, an increment never carries into the
					// next digit, so the four levels stay separate. A missing ship key reads as 0,
					// with all levels zero.
					if ((((PlayerPrefs.GetInt("ship_1")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_1",PlayerPrefs.GetInt("ship_1")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 2:
					if ((((PlayerPrefs.GetInt("ship_2")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_2",PlayerPrefs.GetInt("ship_2")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 3:
					if ((((PlayerPrefs.GetInt("ship_3")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_3",PlayerPrefs.GetInt("ship_3")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 4:
					if ((((PlayerPrefs.GetInt("ship_4")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_4",PlayerPrefs.GetInt("ship_4")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 5:
					if ((((PlayerPrefs.GetInt("ship_5")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_5",PlayerPrefs.GetInt("ship_5")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 6:
					if ((((PlayerPrefs.GetInt("ship_6")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_6",PlayerPrefs.GetInt("ship_6")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 7:
					if ((((PlayerPrefs.GetInt("ship_7")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_7",PlayerPrefs.GetInt("ship_7")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 8:
					if ((((PlayerPrefs.GetInt("ship_8")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_8",PlayerPrefs.GetInt("ship_8")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 9:
					if ((((PlayerPrefs.GetInt("ship_9")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_9",PlayerPrefs.GetInt("ship_9")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 10:
					if ((((PlayerPrefs.GetInt("ship_10")/1000)%10) < 5))  {
						PlayerPrefs.SetInt("ship_10",PlayerPrefs.GetInt("ship_10")+1000);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
			}
		
		}else{
			// Unlike the other three upgrades, the engine refusal also returns the garage view to
			// the current ship, leaves the garage menu and raises the shop menu before showing the
			// need-coin menu.
			menu_disabler.current_menu=12;
			garage_selectship_script.goto_current_ship();
			garage_selectship_script.exit_garage_menu();
			shop_menu.animation.Play("menu_up");
			needcoin_menu.animation.Play("menu_down");
		}
	}
	
	/// <summary>
	/// Same flow as upgrade_engine on the hundreds digit: 2310 gives (2310/100)%10 = 3, so it
	/// becomes 2410.
	/// </summary>
	public void upgrade_handling() {
	
		// The coin check comes before the page switch, so a shortage shows the need-coin menu even
		// when the chosen upgrade is already at 5.
		if ((PlayerPrefs.GetInt("Coins")-500) >= 0){
		
			switch(garage_selectship_script.current_page){
				
				case 1:
					if ((((PlayerPrefs.GetInt("ship_1")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_1",PlayerPrefs.GetInt("ship_1")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 2:
					if ((((PlayerPrefs.GetInt("ship_2")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_2",PlayerPrefs.GetInt("ship_2")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 3:
					if ((((PlayerPrefs.GetInt("ship_3")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_3",PlayerPrefs.GetInt("ship_3")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 4:
					if ((((PlayerPrefs.GetInt("ship_4")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_4",PlayerPrefs.GetInt("ship_4")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 5:
					if ((((PlayerPrefs.GetInt("ship_5")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_5",PlayerPrefs.GetInt("ship_5")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 6:
					if ((((PlayerPrefs.GetInt("ship_6")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_6",PlayerPrefs.GetInt("ship_6")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 7:
					if ((((PlayerPrefs.GetInt("ship_7")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_7",PlayerPrefs.GetInt("ship_7")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 8:
					if ((((PlayerPrefs.GetInt("ship_8")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_8",PlayerPrefs.GetInt("ship_8")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 9:
					if ((((PlayerPrefs.GetInt("ship_9")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_9",PlayerPrefs.GetInt("ship_9")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 10:
					if ((((PlayerPrefs.GetInt("ship_10")/100)%10) < 5))  {
						PlayerPrefs.SetInt("ship_10",PlayerPrefs.GetInt("ship_10")+100);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
			}
		
		}else{
		
			// On a shortage only the menu state and the need-coin animation change; the garage
			// view is left as it is.
			menu_disabler.current_menu=12;
			needcoin_menu.animation.Play("menu_down");
		}
	}
	
	/// <summary>
	/// Same flow on the tens digit: 2310 gives (2310/10)%10 = 1, so it becomes 2320.
	/// </summary>
	public void upgrade_fuel() {
	
		if ((PlayerPrefs.GetInt("Coins")-500) >= 0){
		
			switch(garage_selectship_script.current_page){
				
				case 1:
					if ((((PlayerPrefs.GetInt("ship_1")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_1",PlayerPrefs.GetInt("ship_1")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 2:
					if ((((PlayerPrefs.GetInt("ship_2")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_2",PlayerPrefs.GetInt("ship_2")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 3:
					if ((((PlayerPrefs.GetInt("ship_3")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_3",PlayerPrefs.GetInt("ship_3")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 4:
					if ((((PlayerPrefs.GetInt("ship_4")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_4",PlayerPrefs.GetInt("ship_4")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 5:
					if ((((PlayerPrefs.GetInt("ship_5")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_5",PlayerPrefs.GetInt("ship_5")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 6:
					if ((((PlayerPrefs.GetInt("ship_6")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_6",PlayerPrefs.GetInt("ship_6")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 7:
					if ((((PlayerPrefs.GetInt("ship_7")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_7",PlayerPrefs.GetInt("ship_7")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 8:
					if ((((PlayerPrefs.GetInt("ship_8")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_8",PlayerPrefs.GetInt("ship_8")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 9:
					if ((((PlayerPrefs.GetInt("ship_9")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_9",PlayerPrefs.GetInt("ship_9")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 10:
					if ((((PlayerPrefs.GetInt("ship_10")/10)%10) < 5))  {
						PlayerPrefs.SetInt("ship_10",PlayerPrefs.GetInt("ship_10")+10);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
			}
		
		}else{
		
			menu_disabler.current_menu=12;
			needcoin_menu.animation.Play("menu_down");
		}
	}
	
	/// <summary>
	/// Same flow on the units digit, read as value%10 with no division: 2310 becomes 2311.
	/// </summary>
	public void upgrade_damage() {
	
		if ((PlayerPrefs.GetInt("Coins")-500) >= 0){
		
			switch(garage_selectship_script.current_page){
				
				case 1:
					if (((PlayerPrefs.GetInt("ship_1")%10) < 5))  {
						PlayerPrefs.SetInt("ship_1",PlayerPrefs.GetInt("ship_1")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 2:
					if (((PlayerPrefs.GetInt("ship_2")%10) < 5))  {
						PlayerPrefs.SetInt("ship_2",PlayerPrefs.GetInt("ship_2")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 3:
					if (((PlayerPrefs.GetInt("ship_3")%10) < 5))  {
						PlayerPrefs.SetInt("ship_3",PlayerPrefs.GetInt("ship_3")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 4:
					if (((PlayerPrefs.GetInt("ship_4")%10) < 5))  {
						PlayerPrefs.SetInt("ship_4",PlayerPrefs.GetInt("ship_4")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 5:
					if (((PlayerPrefs.GetInt("ship_5")%10) < 5))  {
						PlayerPrefs.SetInt("ship_5",PlayerPrefs.GetInt("ship_5")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 6:
					if (((PlayerPrefs.GetInt("ship_6")%10) < 5))  {
						PlayerPrefs.SetInt("ship_6",PlayerPrefs.GetInt("ship_6")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 7:
					if (((PlayerPrefs.GetInt("ship_7")%10) < 5))  {
						PlayerPrefs.SetInt("ship_7",PlayerPrefs.GetInt("ship_7")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 8:
					if (((PlayerPrefs.GetInt("ship_8")%10) < 5))  
					{
						PlayerPrefs.SetInt("ship_8",PlayerPrefs.GetInt("ship_8")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 9:
					if (((PlayerPrefs.GetInt("ship_9")%10) < 5))  {
						PlayerPrefs.SetInt("ship_9",PlayerPrefs.GetInt("ship_9")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
				case 10:
					if (((PlayerPrefs.GetInt("ship_10")%10) < 5))  {
						PlayerPrefs.SetInt("ship_10",PlayerPrefs.GetInt("ship_10")+1);
						PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-500);
					}
					break;
			
			}
		
		}else{
		
			menu_disabler.current_menu=12;
			needcoin_menu.animation.Play("menu_down");
		}
	}
}
