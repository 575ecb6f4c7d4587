/*
 * Shows one of six star sprites on this object's GUITexture, chosen by one decimal digit of a
 * saved integer. Start finds the garage_selectship component on the "ShopMenu" object. Every
 * frame, Update reads that component's current_menu and current_page fields. It acts only when
 * current_menu is 2, and it treats page N (1 to 10) as the PlayerPrefs key "ship_N". The object's
 * own name decides which digit is read, so four objects named engine_star, handling_star,
 * fuel_star and durability_star can share one saved number and each show its own digit.
 */
using UnityEngine;
/// <summary>
/// Keeps only references and sprites. The texture is rebuilt from PlayerPrefs on every Update while
/// menu 2 is open, so a changed saved value shows on the next frame without any notification.
/// </summary>
public class upgrades_star : MonoBehaviour {
	/// <summary>
	/// Public, so it can be set in the Inspector, but Start overwrites it with the component found
	/// on "ShopMenu". Update reads it every frame, so it must be non-null before the first Update
	/// runs.
	/// </summary>
	public garage_selectship garage_selectship_script;
	
	/// <summary>
	/// Shown when the chosen digit is 0, 6 to 9, or negative. It is also shown when the page is
	/// outside 1 to 10, or when this object's name matches none of the four names tested in Update.
	/// Only each sprite's texture is used.
	/// </summary>
	public Sprite star_0;
	/// <summary>
	/// star_1 to star_5 are picked by digit value: a digit k from 1 to 5 selects star_k. The
	/// assignments in Update rely on this order.
	/// </summary>
	public Sprite star_1;
	public Sprite star_2;
	public Sprite star_3;
	public Sprite star_4;
	public Sprite star_5;
	
	/// <summary>
	/// Runs once before the first Update, so the reference is set and star_0 is shown even if
	/// current_menu never becomes 2.
	/// </summary>
	void Start () 
	{
		// GameObject.Find returns null when no active object named "ShopMenu" exists. In that case
		// GetComponent throws a NullReferenceException before anything is assigned here.
		garage_selectship_script=GameObject.Find("ShopMenu").GetComponent<garage_selectship>();
		// Takes the sprite's underlying texture, because GUITexture.texture holds a Texture, not a
		// Sprite.
		this.guiTexture.texture=star_0.texture;
	}
	
	/// <summary>
	/// Polls the menu state every frame instead of reacting to an event. While current_menu is
	/// anything other than 2, nothing is assigned, so the last texture set stays visible.
	/// </summary>
	void Update () 
	{
		// Both fields are read from the other component on each call, and no copy is kept here. So
		// a page change made there is picked up on the next frame.
		if(garage_selectship_script.current_menu==2)
		{
			// This reset makes every unmatched case fall back to star_0. Without it, moving to a
			// page whose digit is 0 would keep showing the previous page's sprite. The reset and
			// any later assignment happen in the same Update, so the in-between star_0 is never
			// drawn.
			this.guiTexture.texture=star_0.texture;
			//ENGINE
			if (this.name=="engine_star")
			switch(garage_selectship_script.current_page)
			{
				// Engine reads the thousands digit. Example: if "ship_1" holds 4213, integer
				// division gives 4213/1000 = 4, and 4%10 is 4, so star_4 is shown. A missing key
				// returns PlayerPrefs' default of 0, which leaves star_0. For 14213 only the
				// thousands digit counts: 14%10 is 4.
				case 1: switch(PlayerPrefs.GetInt("ship_1")/1000%10)
				{
					// There is no default branch. A digit outside 1 to 5 assigns nothing and
					// leaves the star_0 set before the switch.
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				// Each page case repeats the same digit-to-sprite table with its own key. Adding a
				// page means adding a matching case to all four blocks.
				case 2: switch(PlayerPrefs.GetInt("ship_2")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 3: switch(PlayerPrefs.GetInt("ship_3")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 4: switch(PlayerPrefs.GetInt("ship_4")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 5: switch(PlayerPrefs.GetInt("ship_5")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 6: switch(PlayerPrefs.GetInt("ship_6")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 7: switch(PlayerPrefs.GetInt("ship_7")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 8: switch(PlayerPrefs.GetInt("ship_8")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 9: switch(PlayerPrefs.GetInt("ship_9")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				// Page 10 reads "ship_10". A current_page outside 1 to 10 matches no case and
				// leaves star_0.
				case 10: switch(PlayerPrefs.GetInt("ship_10")/1000%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
			}
			//HANDLING
			if (this.name=="handling_star")
				switch(garage_selectship_script.current_page)
			{
				// Handling reads the hundreds digit. With 4213, 4213/100 is 42 and 42%10 is 2, so
				// star_2 is shown.
				case 1: switch(PlayerPrefs.GetInt("ship_1")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 2: switch(PlayerPrefs.GetInt("ship_2")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 3: switch(PlayerPrefs.GetInt("ship_3")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 4: switch(PlayerPrefs.GetInt("ship_4")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 5: switch(PlayerPrefs.GetInt("ship_5")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 6: switch(PlayerPrefs.GetInt("ship_6")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 7: switch(PlayerPrefs.GetInt("ship_7")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 8: switch(PlayerPrefs.GetInt("ship_8")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 9: switch(PlayerPrefs.GetInt("ship_9")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				// The four name tests are separate ifs, not else-ifs. Since a name can equal at
				// most one of the strings, at most one block assigns a texture in a given frame.
				case 10: switch(PlayerPrefs.GetInt("ship_10")/100%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
			}
			//FUEL
			if (this.name=="fuel_star")
			switch(garage_selectship_script.current_page)
			{
				// Fuel reads the tens digit. With 4213, 4213/10 is 421 and 421%10 is 1, so star_1
				// is shown.
				case 1: switch(PlayerPrefs.GetInt("ship_1")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 2: switch(PlayerPrefs.GetInt("ship_2")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 3: switch(PlayerPrefs.GetInt("ship_3")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 4: switch(PlayerPrefs.GetInt("ship_4")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 5: switch(PlayerPrefs.GetInt("ship_5")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 6: switch(PlayerPrefs.GetInt("ship_6")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 7: switch(PlayerPrefs.GetInt("ship_7")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 8: switch(PlayerPrefs.GetInt("ship_8")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 9: switch(PlayerPrefs.GetInt("ship_9")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				// Same table as the other pages. A tens digit of 0, as in 4203, leaves star_0.
				case 10: switch(PlayerPrefs.GetInt("ship_10")/10%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
			}
			//DURABILITY
			if (this.name=="durability_star")
			switch(garage_selectship_script.current_page)
			{
				// Durability reads the ones digit directly. With 4213, 4213%10 is 3, so star_3 is
				// shown. For a negative stored value, C#'s % gives a negative remainder, such as
				// -3 for -4213. No case matches that, so star_0 stays.
				case 1: switch(PlayerPrefs.GetInt("ship_1")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 2: switch(PlayerPrefs.GetInt("ship_2")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 3: switch(PlayerPrefs.GetInt("ship_3")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 4: switch(PlayerPrefs.GetInt("ship_4")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 5: switch(PlayerPrefs.GetInt("ship_5")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 6: switch(PlayerPrefs.GetInt("ship_6")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 7: switch(PlayerPrefs.GetInt("ship_7")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 8: switch(PlayerPrefs.GetInt("ship_8")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				case 9: switch(PlayerPrefs.GetInt("ship_9")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
				// Last page of the last block. Together the four blocks use the four lowest
				// decimal places of each "ship_N" value, and any higher digits never reach a
				// switch.
				case 10: switch(PlayerPrefs.GetInt("ship_10")%10)
				{
					case 1 : this.guiTexture.texture=star_1.texture; break;
					case 2 : this.guiTexture.texture=star_2.texture; break;
					case 3 : this.guiTexture.texture=star_3.texture; break;
					case 4 : this.guiTexture.texture=star_4.texture; break;
					case 5 : this.guiTexture.texture=star_5.texture; break;
				} break;
			}
		}		
	}
}
