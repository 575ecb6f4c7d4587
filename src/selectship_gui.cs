/*
 * Shows the page of the currently selected ship each frame and saves that ship number to
 * PlayerPrefs; update_page steps the page.
 */
using UnityEngine;

public class selectship_gui : MonoBehaviour 
{
	public GameObject upgrdae_page_icon;
	public Sprite rocket_1;
	public Sprite rocket_2;
	
	public GameObject ship_1_page;
	public GameObject ship_2_page;
	
	public int maxpage;
	public int current_page = 1;
	
	void Update()
	{
		if (current_page == 1)
		{
			ship_2_page.SetActive(false);
			ship_1_page.SetActive(true);
			upgrdae_page_icon.guiTexture.texture = rocket_1.texture;
			// The choice is written to PlayerPrefs on every frame, so the stored ship always
			// matches the visible page.
			PlayerPrefs.SetInt("CurrentShip", 1);
		}
		else if (current_page == 2)
		{
			ship_1_page.SetActive(false);
			ship_2_page.SetActive(true);
			upgrdae_page_icon.guiTexture.texture = rocket_2.texture;
			PlayerPrefs.SetInt("CurrentShip", 2);
		}

	}
	
	public void update_page(int x)
	{
		// Only the sign of x is used: negative steps back, positive steps forward, within 1 to
		// maxpage, and 0 changes nothing.
		if (x < 0 && current_page > 1)
		{
			current_page--;
		}
		else if (x>0 && current_page<maxpage)
		{
			current_page++;
		}
		
	}
}
