/*
 * Drives a garage screen that pages through ten ships, shows each one's price or owned state,
 * fills four stat bars, buys ships with saved coins and switches between the ship view and an
 * upgrades panel. All persistent state lives in PlayerPrefs: "Coins", "CurrentShip",
 * "LatestPurchasedShip", and one "ship_N" integer per ship whose ten-thousands digit marks it as
 * bought when it equals 9. Two fields carry screen state between calls: current_page is the ship
 * on display, and current_menu is which view is open. Nearly every method branches on both to
 * choose which animation clip to play on which object. Navigation and purchase call header_manager
 * to rewrite the price label and buy button, and ship_specs_manager to set the bars and save the
 * selected ship, so paging between ships also rewrites "CurrentShip".
 */
using UnityEngine;

public class garage_selectship : MonoBehaviour {
	
	/// <summary>
	/// Menu slid down by buy_ship when the saved coin balance is below the ship's price.
	/// </summary>
	public GameObject needcoin_menu;
	
	/// <summary>
	/// Backdrop shown instead of a ship's upgrade panel when goto_upgrades finds that ship not
	/// bought. While it is open, current_menu is 4.
	/// </summary>
	public GameObject locked_upgrades_bg;
	
	/// <summary>
	/// Stat panel animated in by goto_selectship and goto_current_ship, and played with the
	/// "ship_specs" clip when the ship view is left.
	/// </summary>
	public GameObject ship_specs;
	/// <summary>
	/// Needs a GUIText component, because header_manager, buy_ship and goto_upgrades write the
	/// price, "Free", "Bought" or " Upgrade" into it.
	/// </summary>
	public GameObject ship_price;
	
	/// <summary>
	/// Plays upgrades_button_in only when an owned ship's upgrade panel opens, and
	/// upgrades_button_out on returning to the ship view.
	/// </summary>
	public GameObject upgrades_button;
	/// <summary>
	/// Active only while header_manager shows a price for ships 2 to 10 that are not yet bought. A
	/// purchase or opening the upgrades view turns it off.
	/// </summary>
	public GameObject buy_ship_button;
	
	/// <summary>
	/// One object per page: ship_1 for page 1 through ship_10 for page 10. Each plays
	/// select_ship_in/out on itself. The methods also animate child 0 (the panel open as
	/// current_menu 2) and child 1 (the panel closed from current_menu 3), so each ship needs at
	/// least two children in that order.
	/// </summary>
	public GameObject ship_1;
	public GameObject ship_2;
	public GameObject ship_3;
	public GameObject ship_4;
	public GameObject ship_5;
	public GameObject ship_6;
	public GameObject ship_7;
	public GameObject ship_8;
	public GameObject ship_9;
	
	public GameObject ship_10;
	
	/// <summary>
	/// Disabled by goto_upgrades so the ship cannot change while a panel is open. goto_selectship
	/// and exit_garage_menu re-enable it.
	/// </summary>
	public GameObject previousship_button;
	public GameObject nextship_button;
	
	/// <summary>
	/// Fetched from the main camera in Start. buy_ship sets its current_menu to 12 before opening
	/// the need-coin menu.
	/// </summary>
	private MenuDisabler menu_disabler;
	
	/// <summary>
	/// Open view: 1 is ship selection, 2 is an owned ship's child 0 panel, 3 is a panel on child 1,
	/// and 4 is the locked upgrades backdrop. This class assigns 1, 2 and 4. It only closes view 3.
	/// </summary>
	public int current_menu = 1;
	/// <summary>
	/// Ship on display. goto_nextship and goto_previousship keep it between 1 and max_page.
	/// </summary>
	public int current_page = 1;
	/// <summary>
	/// Ship objects, prices and stat cases exist for pages 1 to 10 only.
	/// </summary>
	public int max_page = 10;
	
	/// <summary>
	/// Each of the four bars receives fixed per-ship numbers from ship_specs_manager through
	/// valueCurrent.
	/// </summary>
	public EnergyBar engine_energybar;
	
	public EnergyBar handling_energybar;
	
	public EnergyBar fuel_energybar;
	
	public EnergyBar durability_energybar;

	/// <summary>
	/// Price strings indexed by page minus one: page 2 reads [1] and page 10 reads [9]. Entries 1
	/// to 9 must parse as int, because buy_ship calls int.Parse on them. Page 1 is shown as "Free"
	/// without reading the array.
	/// </summary>
	public string[] ship_prices;
	
	
	// Use this for initialization
	void Start () {
		// Runs while current_page still holds its inspector value, before the saved ship is loaded
		// below.
		header_manager(current_page);
		
		menu_disabler = Camera.main.GetComponent<MenuDisabler>();
		// GetInt returns 0 for a missing key. On a first run, or when 0 was saved, this falls back
		// to ship 1 and writes it back.
		if(PlayerPrefs.GetInt("CurrentShip")!=0) {
			current_page = PlayerPrefs.GetInt("CurrentShip");
		} else {
			current_page = 1;
			PlayerPrefs.SetInt("CurrentShip", 1);
		}
	}
	
	/// <summary>
	/// Reopens the ship view on the saved ship. It plays the specs panel in, moves current_page to
	/// that ship, refreshes the bars and saved ship through ship_specs_manager, and plays that
	/// ship's select_ship_in. A saved value outside 1 to 10 matches no case and leaves the page and
	/// ships untouched.
	/// </summary>
	public void goto_current_ship(){
		ship_specs.animation.Play("ship_specs_in");
		int saved_ship = PlayerPrefs.GetInt("CurrentShip");
		// The header is refreshed with the raw stored value, before the 0-to-1 fallback on the
		// next line.
		header_manager(saved_ship);
		if (saved_ship == 0) {saved_ship = 1;}
		switch(saved_ship){
			case 1:
				current_page = 1;
				ship_specs_manager(1);
				ship_1.animation.Play("select_ship_in");
				break;
			case 2:
				current_page = 2;
				ship_specs_manager(2);
				ship_2.animation.Play("select_ship_in");
				break;
			case 3:
				current_page = 3;
				ship_specs_manager(3);
				ship_3.animation.Play("select_ship_in");
				break;
			case 4:
				current_page = 4;
				ship_specs_manager(4);
				ship_4.animation.Play("select_ship_in");
				break;
			case 5:
				current_page = 5;
				ship_specs_manager(5);
				ship_5.animation.Play("select_ship_in");
				break;
			case 6:
				current_page = 6;
				ship_specs_manager(6);
				ship_6.animation.Play("select_ship_in");
				break;
			case 7:
				current_page = 7;
				ship_specs_manager(7);
				ship_7.animation.Play("select_ship_in");
				break;
			case 8:
				current_page = 8;
				ship_specs_manager(8);
				ship_8.animation.Play("select_ship_in");
				break;
			case 9:
				current_page = 9;
				ship_specs_manager(9);
				ship_9.animation.Play("select_ship_in");
				break;
			case 10:
				current_page = 10;
				ship_specs_manager(10);
				ship_10.animation.Play("select_ship_in");
				break;
		}
	}
	
	/// <summary>
	/// Closes whichever garage view is open on the current ship before another menu takes over.
	/// View 1 slides the ship and specs out; view 2 closes child 0 and the upgrades button; view 4
	/// closes the locked backdrop. Views 2 and 4 fall back to current_menu 1. Any other value only
	/// refreshes the header and buttons.
	/// </summary>
	public void exit_garage_menu(){
		header_manager(current_page);
		// The paging buttons are re-enabled here because goto_upgrades disables them.
		previousship_button.SetActive(true);
		nextship_button.SetActive(true);
		
		if(current_menu == 1){
			if(current_page == 1){
				ship_1.animation.Play("select_ship_out");
			}
			if(current_page == 2){
				ship_2.animation.Play("select_ship_out");
			}
			if(current_page == 3){
				ship_3.animation.Play("select_ship_out");
			}
			if(current_page == 4){
				ship_4.animation.Play("select_ship_out");
			}
			if(current_page == 5){
				ship_5.animation.Play("select_ship_out");
			}
			if(current_page == 6){
				ship_6.animation.Play("select_ship_out");
			}
			if(current_page == 7){
				ship_7.animation.Play("select_ship_out");
			}
			if(current_page == 8){
				ship_8.animation.Play("select_ship_out");
			}
			if(current_page == 9){
				ship_9.animation.Play("select_ship_out");
			}
			if(current_page == 10){
				ship_10.animation.Play("select_ship_out");
			}
			ship_specs.animation.Play("ship_specs");
		} else if (current_menu == 2){
			if(current_page == 1){
				ship_1.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 2){
				ship_2.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 3){
				ship_3.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 4){
				ship_4.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 5){
				ship_5.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 6){
				ship_6.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 7){
				ship_7.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 8){
				ship_8.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 9){
				ship_9.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			if(current_page == 10){
				ship_10.transform.GetChild(0).animation.Play("ship_upgrades_out");
			}
			upgrades_button.animation.Play("upgrades_button_out");
			current_menu = 1;
		} else if (current_menu == 4){
			locked_upgrades_bg.animation.Play("ship_upgrades_out");
			current_menu = 1;
		}
	}
	
	/// <summary>
	/// Sets the price label and buy button for page cur_page from its "ship_N" value. Example:
	/// ship_4 = 90000 gives 90000 / 10000 = 9 and 9 % 10 = 9, so it shows "Bought" with no button.
	/// ship_4 = 0 gives 0, so it shows ship_prices[3] with the button active. Only the
	/// ten-thousands digit is read; lower digits do not affect the result.
	/// </summary>
	public void header_manager(int cur_page){
		if((PlayerPrefs.GetInt("ship_" + cur_page.ToString())/10000)%10 == 9){
			// Page 1 reads "Free" whether or not its digit is set.
			if(cur_page == 1){
				ship_price.guiText.text = "Free";
				buy_ship_button.SetActive(false);
			} else {
				ship_price.guiText.text = "Bought";
				buy_ship_button.SetActive(false);
			}
		} else {
			// Pages outside 1 to 10 match no case and leave the label and button as they were.
			switch(cur_page){
				case 1:
					ship_price.guiText.text = "Free";
					buy_ship_button.SetActive(false);
					break;
				case 2:
					ship_price.guiText.text = ship_prices[1];
					buy_ship_button.SetActive(true);
					break;
				case 3:
					ship_price.guiText.text = ship_prices[2];
					buy_ship_button.SetActive(true);
					break;
				case 4:
					ship_price.guiText.text = ship_prices[3];
					buy_ship_button.SetActive(true);
					break;
				case 5:
					ship_price.guiText.text = ship_prices[4];
					buy_ship_button.SetActive(true);
					break;
				case 6:
					ship_price.guiText.text = ship_prices[5];
					buy_ship_button.SetActive(true);
					break;
				case 7:
					ship_price.guiText.text = ship_prices[6];
					buy_ship_button.SetActive(true);
					break;
				case 8:
					ship_price.guiText.text = ship_prices[7];
					buy_ship_button.SetActive(true);
					break;
				case 9:
					ship_price.guiText.text = ship_prices[8];
					buy_ship_button.SetActive(true);
					break;
				case 10:
					ship_price.guiText.text = ship_prices[9];
					buy_ship_button.SetActive(true);
					break;
			}
		}
	}
	
	/// <summary>
	/// Fills the four bars with fixed values for ship cur_ship and saves which ship is selected.
	/// Ship 1 is saved unconditionally. Ships 2 to 10 are saved only when their bought digit is 9;
	/// otherwise "CurrentShip" is set to "LatestPurchasedShip". Example: paging to unbought ship 5
	/// after buying only ship 3 saves 3. If nothing was ever bought, that key reads 0 and 0 is
	/// saved, which Start and goto_current_ship treat as ship 1.
	/// </summary>
	public void ship_specs_manager(int cur_ship){
		switch(cur_ship){
			case 1:
				PlayerPrefs.SetInt("CurrentShip", 1);
				// The stats are set whatever the purchase state, so an unbought ship can still be
				// inspected on the bars.
				engine_energybar.valueCurrent = 10;
				handling_energybar.valueCurrent = 20;
				fuel_energybar.valueCurrent = 10;
				durability_energybar.valueCurrent = 10;
				break;
			case 2:
				if((PlayerPrefs.GetInt("ship_2")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 2);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 15;
				handling_energybar.valueCurrent = 10;
				fuel_energybar.valueCurrent = 20;
				durability_energybar.valueCurrent = 15;
				break;
			case 3:
				if((PlayerPrefs.GetInt("ship_3")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 3);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 25;
				handling_energybar.valueCurrent = 15;
				fuel_energybar.valueCurrent = 30;
				durability_energybar.valueCurrent = 20;
				break;
			case 4:
				if((PlayerPrefs.GetInt("ship_4")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 4);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 30;
				handling_energybar.valueCurrent = 25;
				fuel_energybar.valueCurrent = 40;
				durability_energybar.valueCurrent = 35;
				break;
			case 5:
				if((PlayerPrefs.GetInt("ship_5")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 5);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 40;
				handling_energybar.valueCurrent = 35;
				fuel_energybar.valueCurrent = 55;
				durability_energybar.valueCurrent = 45;
				break;
			case 6:
				if((PlayerPrefs.GetInt("ship_6")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 6);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 55;
				handling_energybar.valueCurrent = 45;
				fuel_energybar.valueCurrent = 70;
				durability_energybar.valueCurrent = 55;
				break;
			case 7:
				if((PlayerPrefs.GetInt("ship_7")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 7);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 65;
				handling_energybar.valueCurrent = 60;
				fuel_energybar.valueCurrent = 85;
				durability_energybar.valueCurrent = 60;
				break;
			case 8:
				if((PlayerPrefs.GetInt("ship_8")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 8);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 80;
				handling_energybar.valueCurrent = 70;
				fuel_energybar.valueCurrent = 90;
				durability_energybar.valueCurrent = 75;
				break;
			case 9:
				if((PlayerPrefs.GetInt("ship_9")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 9);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 85;
				handling_energybar.valueCurrent = 90;
				fuel_energybar.valueCurrent = 95;
				durability_energybar.valueCurrent = 85;
				break;
			case 10:
				if((PlayerPrefs.GetInt("ship_10")/10000)%10 == 9){
					PlayerPrefs.SetInt("CurrentShip", 10);
				} else {
					PlayerPrefs.SetInt("CurrentShip",PlayerPrefs.GetInt("LatestPurchasedShip"));
				}
				engine_energybar.valueCurrent = 100;
				handling_energybar.valueCurrent = 100;
				fuel_energybar.valueCurrent = 100;
				durability_energybar.valueCurrent = 100;
				break;
		}
	}
	
	/// <summary>
	/// Buys the ship on current_page if saved "Coins" covers its ship_prices entry; page 1 has no
	/// branch. Example: with 500 coins and price "300" on page 3, 500 - 300 = 200 &gt;= 0. ship_3
	/// gains 90000, Coins becomes 200, the label reads "Bought", the button hides, and ship 3
	/// becomes both LatestPurchasedShip and CurrentShip. With price "600", 500 - 600 = -100, so the
	/// garage closes and the need-coin menu opens instead.
	/// </summary>
	public void buy_ship(){
		if(current_page == 2){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[1]) >= 0){
				// For a stored value below 10000, adding 90000 makes the ten-thousands digit 9,
				// the mark tested by header_manager, ship_specs_manager and goto_upgrades. Lower
				// digits are kept.
				PlayerPrefs.SetInt("ship_2",PlayerPrefs.GetInt("ship_2")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[1]));
				buy_ship_button.SetActive(false);
				// Recorded for ship_specs_manager, which saves it as CurrentShip when the player
				// later pages onto a ship not yet bought.
				PlayerPrefs.SetInt("LatestPurchasedShip", 2);
				ship_specs_manager(2);
			} else {
				// Failure path: the camera's MenuDisabler is told menu 12 is open, and the garage
				// view is closed through exit_garage_menu on this same object. This object then
				// plays menu_up and the need-coin menu plays menu_down. Coins and ship_2 are left
				// as they were.
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 3){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[2]) >= 0){
				PlayerPrefs.SetInt("ship_3",PlayerPrefs.GetInt("ship_3")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[2]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 3);
				ship_specs_manager(3);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 4){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[3]) >= 0){
				PlayerPrefs.SetInt("ship_4",PlayerPrefs.GetInt("ship_4")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[3]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 4);
				ship_specs_manager(4);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 5){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[4]) >= 0){
				PlayerPrefs.SetInt("ship_5",PlayerPrefs.GetInt("ship_5")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[4]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 5);
				ship_specs_manager(5);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 6){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[5]) >= 0){
				PlayerPrefs.SetInt("ship_6",PlayerPrefs.GetInt("ship_6")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[5]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 6);
				ship_specs_manager(6);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 7){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[6]) >= 0){
				PlayerPrefs.SetInt("ship_7",PlayerPrefs.GetInt("ship_7")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[6]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 7);
				ship_specs_manager(7);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 8){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[7]) >= 0){
				PlayerPrefs.SetInt("ship_8",PlayerPrefs.GetInt("ship_8")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[7]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 8);
				ship_specs_manager(8);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 9){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[8]) >= 0){
				PlayerPrefs.SetInt("ship_9",PlayerPrefs.GetInt("ship_9")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[8]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 9);
				ship_specs_manager(9);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
		if(current_page == 10){
			if(PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[9]) >= 0){
				PlayerPrefs.SetInt("ship_10",PlayerPrefs.GetInt("ship_10")+90000);
				ship_price.guiText.text = "Bought";
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-int.Parse(ship_prices[9]));
				buy_ship_button.SetActive(false);
				PlayerPrefs.SetInt("LatestPurchasedShip", 10);
				ship_specs_manager(10);
			} else {
				menu_disabler.current_menu = 12;
				gameObject.GetComponent<garage_selectship>().exit_garage_menu();
				gameObject.animation.Play("menu_up");
				needcoin_menu.animation.Play("menu_down");
			}
		}
	}
	
	/// <summary>
	/// Returns to ship selection from any garage view. It shows specs, price and paging buttons,
	/// then closes the panel tied to current_menu on the current ship (2: child 0, 3: child 1, 4:
	/// locked backdrop). It replays that ship's select_ship_in unless view 1 was already open, and
	/// sets current_menu to 1.
	/// </summary>
	public void goto_selectship(){
		ship_specs.animation.Play("ship_specs_in");
		header_manager(current_page);
		Debug.Log("itt");
		
		// The paging buttons come back here because goto_upgrades disabled them.
		ship_price.SetActive(true);
		previousship_button.SetActive(true);
		nextship_button.SetActive(true);
		
		if(current_page == 1){
			if(current_menu == 2){
				ship_1.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_1.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_1.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}
		
		if(current_page == 2){
			if(current_menu == 2){
				ship_2.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_2.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_2.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}

		if(current_page == 3){
			if(current_menu == 2){
				ship_3.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_3.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_3.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}

		if(current_page == 4){
			if(current_menu == 2){
				ship_4.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_4.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_4.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}

		if(current_page == 5){
			if(current_menu == 2){
				ship_5.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_5.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_5.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}
		
		if(current_page == 6){
			if(current_menu == 2){
				ship_6.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_6.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_6.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}
		
		if(current_page == 7){
			if(current_menu == 2){
				ship_7.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_7.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_7.animation.Play("select_ship_in");
			}
				current_menu = 1;	
		}
		
		if(current_page == 8){
			if(current_menu == 2){
				ship_8.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_8.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_8.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}
		
		if(current_page == 9){
			if(current_menu == 2){
				ship_9.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_9.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_9.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}
		
		if(current_page == 10){
			if(current_menu == 2){
				ship_10.transform.GetChild(0).animation.Play("ship_upgrades_out");
			} else if(current_menu == 3){
				ship_10.transform.GetChild(1).animation.Play("ship_upgrades_out");
			} else if(current_menu == 4){
				locked_upgrades_bg.animation.Play("ship_upgrades_out");
			}
			if(current_menu != 1){
				ship_10.animation.Play("select_ship_in");
			}
			current_menu = 1;	
		}
		
		// Played on every call, including when view 1 was already open.
		upgrades_button.animation.Play("upgrades_button_out");
		
	}
	
	/// <summary>
	/// Opens the upgrades view for the current ship, first closing the ship view (1) or the child 1
	/// panel (3). Page 1 skips the purchase check and opens its child 0 panel. Pages 2 to 10 open
	/// that panel only when the ship's bought digit is 9. Otherwise they show the locked backdrop
	/// and set current_menu to 4, so exit_garage_menu and goto_selectship close the backdrop later.
	/// </summary>
	public void goto_upgrades(){
		
		ship_specs.animation.Play("ship_specs");
		
		buy_ship_button.SetActive(false);
		// This overwrites the price text. header_manager restores it when exit_garage_menu or
		// goto_selectship leaves the view.
		ship_price.guiText.text = " Upgrade";
		previousship_button.SetActive(false);
		nextship_button.SetActive(false);
		
		if(current_page == 1){
			if(current_menu == 1){
				ship_1.animation.Play("select_ship_out");
			} else if(current_menu == 3){
				ship_1.transform.GetChild(1).animation.Play("ship_upgrades_out");
			}
			upgrades_button.animation.Play("upgrades_button_in");
			// The panel-in clip is skipped when view 2 is already open, so a repeat call does not
			// replay it.
			if(current_menu != 2){
				ship_1.transform.GetChild(0).animation.Play("ship_upgrades_in");
			}
			current_menu = 2;	
		}
		
		if(current_page == 2){
			if((PlayerPrefs.GetInt("ship_2")/10000)%10 == 9){
				if(current_menu == 1){
					ship_2.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_2.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_2.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_2.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_2.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				// Entering the locked branch from view 2 skips the backdrop clip. From view 1, 3
				// or 4 it plays.
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 3){
			if((PlayerPrefs.GetInt("ship_3")/10000)%10 == 9){
				if(current_menu == 1){
					ship_3.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_3.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_3.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_3.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_3.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 4){
			if((PlayerPrefs.GetInt("ship_4")/10000)%10 == 9){
				if(current_menu == 1){
					ship_4.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_4.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_4.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_4.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_4.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 5){
			if((PlayerPrefs.GetInt("ship_5")/10000)%10 == 9){
				if(current_menu == 1){
					ship_5.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_5.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_5.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_5.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_5.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 6){
			if((PlayerPrefs.GetInt("ship_6")/10000)%10 == 9){
				if(current_menu == 1){
					ship_6.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_6.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_6.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_6.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_6.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 7){
			if((PlayerPrefs.GetInt("ship_7")/10000)%10 == 9){
				if(current_menu == 1){
					ship_7.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_7.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_7.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_7.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_7.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 8){
			if((PlayerPrefs.GetInt("ship_8")/10000)%10 == 9){
				if(current_menu == 1){
					ship_8.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_8.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_8.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_8.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_8.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 9){
			if((PlayerPrefs.GetInt("ship_9")/10000)%10 == 9){
				if(current_menu == 1){
					ship_9.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_9.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_9.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_9.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_9.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
		
		if(current_page == 10){
			if((PlayerPrefs.GetInt("ship_10")/10000)%10 == 9){
				if(current_menu == 1){
					ship_10.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_10.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				upgrades_button.animation.Play("upgrades_button_in");
				if(current_menu != 2){
					ship_10.transform.GetChild(0).animation.Play("ship_upgrades_in");
				}
				current_menu = 2;
			} else {
				if(current_menu == 1){
					ship_10.animation.Play("select_ship_out");
				} else if(current_menu == 3){
					ship_10.transform.GetChild(1).animation.Play("ship_upgrades_out");
				}
				if(current_menu != 2){
					locked_upgrades_bg.animation.Play("ship_upgrades_in");
				}
				current_menu = 4;
			}
		}
	}
	
	public void goto_extras(){
		
	}
	
	/// <summary>
	/// Pages forward one ship, only from view 1 and only while current_page is below max_page. It
	/// updates the bars and saved ship, refreshes the header, then slides the previous ship out and
	/// the new one in. Example: on page 4, the page becomes 5, ship_4 plays select_ship_out and
	/// ship_5 plays select_ship_in.
	/// </summary>
	public void goto_nextship(){
		if(current_menu == 1){
			if(current_page < max_page){
				current_page++;
				// ship_specs_manager writes CurrentShip, so browsing alone changes the saved ship:
				// to this one if bought, or to LatestPurchasedShip if not.
				ship_specs_manager(current_page);
				header_manager(current_page);
				if(current_page == 2){
					ship_1.animation.Play("select_ship_out");
					ship_2.animation.Play("select_ship_in");
				}
				if(current_page == 3){
					ship_2.animation.Play("select_ship_out");
					ship_3.animation.Play("select_ship_in");
				}
				if(current_page == 4){
					ship_3.animation.Play("select_ship_out");
					ship_4.animation.Play("select_ship_in");
				}
				if(current_page == 5){
					ship_4.animation.Play("select_ship_out");
					ship_5.animation.Play("select_ship_in");
				}
				if(current_page == 6){
					ship_5.animation.Play("select_ship_out");
					ship_6.animation.Play("select_ship_in");
				}
				if(current_page == 7){
					ship_6.animation.Play("select_ship_out");
					ship_7.animation.Play("select_ship_in");
				}
				if(current_page == 8){
					ship_7.animation.Play("select_ship_out");
					ship_8.animation.Play("select_ship_in");
				}
				if(current_page == 9){
					ship_8.animation.Play("select_ship_out");
					ship_9.animation.Play("select_ship_in");
				}
				if(current_page == 10){
					ship_9.animation.Play("select_ship_out");
					ship_10.animation.Play("select_ship_in");
				}
			}
		}
	}
	
	/// <summary>
	/// Mirror of goto_nextship. From view 1 and above page 1, it steps back one page, refreshes the
	/// header and bars, and slides the ship on the page just left out and the one before it in.
	/// Example: going from page 3 to 2 plays select_ship_out on ship_3 and select_ship_in on
	/// ship_2.
	/// </summary>
	public void goto_previousship(){
		if(current_menu == 1){
			if(current_page > 1){
				current_page--;
				header_manager(current_page);
				ship_specs_manager(current_page);
				if(current_page == 1){
					ship_2.animation.Play("select_ship_out");
					ship_1.animation.Play("select_ship_in");
				}
				if(current_page == 2){
					ship_3.animation.Play("select_ship_out");
					ship_2.animation.Play("select_ship_in");
				}
				if(current_page == 3){
					ship_4.animation.Play("select_ship_out");
					ship_3.animation.Play("select_ship_in");
				}
				if(current_page == 4){
					ship_5.animation.Play("select_ship_out");
					ship_4.animation.Play("select_ship_in");
				}
				if(current_page == 5){
					ship_6.animation.Play("select_ship_out");
					ship_5.animation.Play("select_ship_in");
				}
				if(current_page == 6){
					ship_7.animation.Play("select_ship_out");
					ship_6.animation.Play("select_ship_in");
				}
				if(current_page == 7){
					ship_8.animation.Play("select_ship_out");
					ship_7.animation.Play("select_ship_in");
				}
				if(current_page == 8){
					ship_9.animation.Play("select_ship_out");
					ship_8.animation.Play("select_ship_in");
				}
				if(current_page == 9){
					ship_10.animation.Play("select_ship_out");
					ship_9.animation.Play("select_ship_in");
				}
				if(current_page == 10){
					ship_10.animation.Play("select_ship_out");
					ship_9.animation.Play("select_ship_in");
				}
			}
		}
	}
}
