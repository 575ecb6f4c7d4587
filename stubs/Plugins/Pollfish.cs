// Stand-in for the survey SDK: after init a survey is received; showing it opens it, and two
// seconds later it completes and closes. Escape while it is open raises the quit event.
using System;
using System.Collections;
using UnityEngine;

public enum Position { TOP_LEFT, BOTTOM_LEFT, TOP_RIGHT, BOTTOM_RIGHT, MIDDLE_LEFT, MIDDLE_RIGHT }

public static class Pollfish
{
	public static event Action<string> surveyCompletedEvent, surveyReceivedEvent;
	public static event Action surveyOpenedEvent, surveyClosedEvent, surveyNotAvailableEvent, userNotEligibleEvent, shouldQuitEvent, shouldNotQuitEvent;
	/// <summary>Test switch: whether a survey is on offer.</summary>
	public static bool surveys = true;

	public static void PollfishInitFunction(int position, int padding, string key, bool debug, bool custom)
	{
		if (surveys) { if (surveyReceivedEvent != null) surveyReceivedEvent("0,50"); }
		else if (surveyNotAvailableEvent != null) surveyNotAvailableEvent();
	}

	public static void HidePollfish() { }
	public static void SetEventObjectPollfish(string name) { }

	public static void ShowPollfish()
	{
		if (!surveys) return;
		Engine.Report("survey: opened");
		new GameObject("survey").AddComponent<OpenSurvey>();
		if (surveyOpenedEvent != null) surveyOpenedEvent();
	}

	class OpenSurvey : MonoBehaviour
	{
		IEnumerator Start()
		{
			yield return new WaitForSeconds(2);
			Engine.Report("survey: completed");
			if (surveyCompletedEvent != null) surveyCompletedEvent("0,50");
			Close();
		}

		void Update()
		{
			if (!Input.GetKeyDown(KeyCode.Escape)) return;
			if (shouldQuitEvent != null) shouldQuitEvent();
			Close();
		}

		void Close()
		{
			Engine.Report("survey: closed");
			if (surveyClosedEvent != null) surveyClosedEvent();
			Destroy(gameObject);
		}
	}
}
