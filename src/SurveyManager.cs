using UnityEngine;

public class SurveyManager : MonoBehaviour {

	private bool debugMode =  false;
	public bool disable=false;

	// Set your app developer key which you acquire when you register on Pollfish. 
	// You can always find your app developer key on your dashboard.
	private string appDeveloperKey = "YOUR_POLLFISH_API_KEY";
	private Position pollfishPos = Position.BOTTOM_LEFT;
	private bool customMode = true;
	private int padding = 10;

	// Use this for initialization
	void Start () {

		//Call the initialization of Pollfish BEFORE loading the scene you are going to show Pollfish
		Pollfish.PollfishInitFunction((int)pollfishPos, padding, appDeveloperKey, debugMode, customMode);
		// Hidden straight after init, so it appears only through show_survey, and only when ads
		// are not disabled.
		Pollfish.HidePollfish();

		// Pollfish gets this object's name, not a reference, as its event target.
		Pollfish.SetEventObjectPollfish(gameObject.name); 
	}
	
	public void show_survey () {

		if (PlayerPrefs.GetInt ("DisableAds") != 1) {
						Pollfish.ShowPollfish ();
				}
	}

	/// <summary>
	/// Subscribing here and removing the same handlers in OnDisable keeps a disabled or destroyed
	/// component off the static events. It also prevents double handlers after the component is
	/// re-enabled.
	/// </summary>
	public void OnEnable()
	{
		Pollfish.surveyCompletedEvent += surveyCompleted;
		Pollfish.surveyOpenedEvent += surveyOpened;
		Pollfish.surveyClosedEvent += surveyClosed;
		Pollfish.surveyReceivedEvent += surveyReceived;
		Pollfish.surveyNotAvailableEvent += surveyNotAvailable;
		Pollfish.userNotEligibleEvent += userNotEligible;
		Pollfish.shouldQuitEvent += shouldQuit;
		Pollfish.shouldNotQuitEvent += shouldNotQuit;
	}

	public void OnDisable()
	{
		Pollfish.surveyCompletedEvent -= surveyCompleted;
		Pollfish.surveyOpenedEvent -= surveyOpened;
		Pollfish.surveyClosedEvent -= surveyClosed;
		Pollfish.surveyReceivedEvent -= surveyReceived;
		Pollfish.surveyNotAvailableEvent -= surveyNotAvailable;
		Pollfish.userNotEligibleEvent -= userNotEligible;
		Pollfish.shouldQuitEvent -= shouldQuit;
		Pollfish.shouldNotQuitEvent -= shouldNotQuit;
	}

	/// <summary>
	/// Quits the whole application when Pollfish raises shouldQuit.
	/// </summary>
	public void shouldQuit ()
	{
		Debug.Log("PollfishEventListener: shouldQuit()"); // Back button is not pressed for target
		Application.Quit (); //e.g. Quit or Go back
	}   
	
	public void shouldNotQuit ()
	{
		Debug.Log("PollfishEventListener: shouldNotQuit()"); // Back button is pressed for target
	} 
	
	/// <summary>
	/// Adds a flat 500 coins. The price string is ignored.
	/// </summary>
	public void surveyCompleted (string shortSurveyAndSurveyPrice)
	{
		// the survey was completed by the user, you can get the survey price and if the surve was a short one
		
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 500);
		
	}
	
	public void surveyReceived(string shortSurveyAndSurveyPrice)
	{
		gameObject.animation.Play ("pollfish_in");
		
		// The survey was received and will be shown
	}   
	
	/// <summary>
	/// disable stays true from open to close, so other scripts can check whether a survey is on
	/// screen.
	/// </summary>
	public void surveyOpened ()
	{
		disable = true;

	}  
	
	public void surveyClosed ()
	{
		disable = false;
	} 
	
	/// <summary>
	/// Slides this object out when no survey arrives; surveyReceived slides it in.
	/// </summary>
	public void surveyNotAvailable ()
	{
		gameObject.animation.Play ("pollfish_out");
		// No surveys available. There is a timeout configured in library and after no surveys are available the event SurveyNotAvailable 
		// will be called after the timeout is reached without receiving any survey.
	}
	
	public void userNotEligible ()
	{
		Debug.Log("PollfishEventListener: User not eligible"); // The survey received was not corresponded to the user
	}
}
