/*
 * Drives one button of a like-and-rate prompt; each button object carries this script and branches
 * on its own name. A touch that begins on the button shows the pressed look and sets that button's
 * toggle. A touch that ends on it acts: the yes button first changes the question to a rating
 * request, and on a second press it closes the prompt and opens the store page. The no button
 * closes the prompt at once. A touch that ends off the button only undoes the pressed look, so
 * dragging away cancels.
 */
using UnityEngine;

public class LikeMenuGUI : MonoBehaviour 
{

    public GameObject like_menu;
    public GameObject main_menu;
	public GameObject yes_like_button_over;
	public GameObject no_like_button_over;
	public bool yes_like_button_toggle;
	public bool no_like_button_toggle;
	public GameObject audio_menu_fx;
	public GameObject button_fx;
	public GameObject question;
	
	/// <summary>
	/// Counts releases on the yes button: 1 changes the question and 2 closes the prompt. Nothing
	/// in this class sets it back.
	/// </summary>
	int btn_pressed;
	
	MenuDisabler menu_disabler;
	
    void Start()
    {

    menu_disabler = Camera.main.GetComponent<MenuDisabler>();

    }

    void Update()
    {
       checkTouch();
	}

    void checkTouch()
	{
      // Only single-finger touches are handled; with two or more fingers, neither the began nor
      // the ended phase does anything.
      if(Input.touchCount == 1)
	  {
	  if(Input.GetTouch(0).phase == TouchPhase.Began)
	   {
       if(gameObject.guiTexture.HitTest(Input.GetTouch(0).position))
	     {
	     switch (gameObject.name)
		 {

         case "yes_like_button":
           yes_like_button_toggle = true;
           // Moves the overlay to z 104 for the pressed look; every release path puts it back at z
           // 0.
           yes_like_button_over.transform.position = new Vector3(yes_like_button_over.transform.position.x, yes_like_button_over.transform.position.y, 104);
		   yes_like_button_over.transform.parent.animation.Play("button_press");
         break;
		 
         case "no_like_button":
		   no_like_button_toggle = true;
           no_like_button_over.transform.position = new Vector3(no_like_button_over.transform.position.x, no_like_button_over.transform.position.y, 104);
		   no_like_button_over.transform.parent.animation.Play("button_press");
         break;
		 
		 }
		 }
	}
	}
    		
	if(Input.touchCount == 1)
	{
	    if(Input.GetTouch(0).phase == TouchPhase.Ended)
	{	 
        if (gameObject.guiTexture.HitTest(Input.GetTouch(0).position))
       {
	    switch (gameObject.name)
		 {

         case "yes_like_button":
		   btn_pressed+=1;
		   yes_like_button_over.transform.position = new Vector3(yes_like_button_over.transform.position.x, yes_like_button_over.transform.position.y, 0f);
           yes_like_button_over.transform.parent.animation.Play("button_release");
           // An unset "Volume_Music" reads as 0, so the click sound plays unless the value is
           // something other than 0 or 1.
           if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
		   {
		   button_fx.audio.Play();
		   }
		   if(btn_pressed == 1)
		  {
		  question.guiText.text = "Would you like to rate it?";
		  }
		else if(btn_pressed == 2)
	      {
		  like_menu.SetActive(false);
		   menu_disabler.current_menu = 0;
		  main_menu.animation.Play("menu_down");
		  Application.OpenURL("https://play.google.com/store/apps/details?id=com.norrolio.intospace");
		  }
		 yes_like_button_toggle = false;
         break;
		 
         case "no_like_button":
		   no_like_button_over.transform.position = new Vector3(no_like_button_over.transform.position.x, no_like_button_over.transform.position.y, 0f);
		   no_like_button_over.transform.parent.animation.Play("button_release");
		   // Declining adds 2 to the saved "#Played" count before the prompt closes.
		   PlayerPrefs.SetInt("#Played", PlayerPrefs.GetInt("#Played")+2);
		   like_menu.SetActive(false);
		   menu_disabler.current_menu = 0;
		   main_menu.animation.Play("menu_down");
		   if(PlayerPrefs.GetInt("Volume_Music") == 1 || PlayerPrefs.GetInt("Volume_Music") == 0)
		   {
		   button_fx.audio.Play();
		   }
           no_like_button_toggle = false;
         break;
		 
		 }
		 }
		 else
	   if(gameObject.name == "yes_like_button")
		 {
		 // The toggle is true only if the touch began on this button, so only that touch gets its
		 // pressed look undone.
		 if(yes_like_button_toggle)
		  {
		   yes_like_button_toggle = false;
		 yes_like_button_over.transform.position = new Vector3(yes_like_button_over.transform.position.x, yes_like_button_over.transform.position.y, 0);
           yes_like_button_over.transform.parent.animation.Play("button_release");
		  }
		   }
		   else
	       if(gameObject.name == "no_like_button")
		   {
		     if(no_like_button_toggle)
		      {
		       no_like_button_toggle = false;
		     no_like_button_over.transform.position = new Vector3(no_like_button_over.transform.position.x, no_like_button_over.transform.position.y, 0);
              no_like_button_over.transform.parent.animation.Play("button_release");
		      }
		   }
		}
	}
	}
	}
