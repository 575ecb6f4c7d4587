// The MainMenu scene: the menu panels parked above the screen (y 2) that slide down to y 0, their
// buttons, and the managers the scripts find by name.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	static readonly string[] menuNames = { "main_menu", "MainMenu", "shop_menu", "ShopMenu" };

	static GameObject Panel(string name)
	{
		GameObject panel = Gui(name, null, 0, 2, 0, 0);
		Clip(panel, "menu_down", 0.5f, new Vector3(0, 0, 0));
		Clip(panel, "menu_up", 0.5f, new Vector3(0, 2, 0));
		return panel;
	}

	/// <summary>A button with its pressed look "NAME_over" as its child; the button carries the press clips.</summary>
	static GameObject Button(string name, GameObject panel, float x, float y)
	{
		GameObject button = Gui(name, panel, x, y, 0.3f, 0.06f);
		Clip(button, "button_press", 0.1f);
		Clip(button, "button_release", 0.1f);
		Gui(name + "_over", button, 0, 0, 0, 0, -1);
		return button;
	}

	static GameObject Sound(string name)
	{
		GameObject g = Obj(name);
		Add<AudioSource>(g);
		return g;
	}

	static void Buttons<T>(GameObject panel, params string[] names) where T : MonoBehaviour, new()
	{
		for (int i = 0; i < names.Length; i++) Add<T>(Button(names[i], panel, 0.5f, 0.8f - 0.07f * i));
	}

	static void MainMenu()
	{
		GameObject cam = Camera();
		GameObject main = Panel("MainMenu");
		foreach (string menu in new[] { "about_menu", "settings_menu", "ShopMenu", "loading_menu", "exit_menu", "login_menu",
			"ads_menu", "payment_menu", "tutorial_menu", "reset_menu", "needcoin_menu", "morecoins_menu" })
			Panel(menu);
		GameObject like = Gui("like_menu", null, 0, 0, 0, 0);
		like.SetActive(false);
		Sound("audio_menu_fx");
		Sound("button_fx");

		Add<main_menu_gui>(main);
		Buttons<main_menu_gui>(main, "play_button", "shop_button", "leaderboards_button", "achievments_button", "facebook_button",
			"settings_button", "about_button", "exit_button", "norrolio_button");
		Buttons<main_menu_gui>(Named("about_menu"), "back_about_button", "tutorial_button");
		Buttons<main_menu_gui>(Named("exit_menu"), "yes_exit_button", "no_exit_button");
		Buttons<main_menu_gui>(Named("login_menu"), "signin_button", "later_button");
		Buttons<main_menu_gui>(Named("tutorial_menu"), "next_tutorial_button");
		GameObject survey = Gui("Pollfish_button", main, 0.1f, 0.1f, 0.15f, 0.08f);
		Clip(survey, "pollfish_in", 0.5f);
		Clip(survey, "pollfish_out", 0.5f);
		Add<SurveyManager>(survey);
		Add<main_menu_gui>(survey);
		Text("budget", main, 0.8f, 0.95f);
		Add<Scaler>(Gui("main_menu_background", main, 0.5f, 0.5f, 1, 1, -5));
		foreach (string name in new[] { "garage_logo", "ship_background", "budget_background", "specs_background_texture", "ship_background_texture" })
			Add<Scaler>(Gui(name, Named("ShopMenu"), 0.5f, 0.5f, 1, 1, -5));

		Buttons<LikeMenuGUI>(like, "yes_like_button", "no_like_button");
		Text("question", like, 0.5f, 0.7f, "Do you like the game?");

		GameObject tutorial = Named("tutorial_menu");
		Add<AudioSource>(tutorial);
		for (int page = 1; page <= 3; page++) Gui("page_" + page, tutorial, 0.5f, 0.5f, 0.8f, 0.6f).SetActive(page == 1);
		Gui("tutorial_background", tutorial, 0.5f, 0.5f, 1, 1, -5);
		Wire(Add<TutorialPage>(tutorial), "main_menu", "MainMenu", "background", "tutorial_background");

		GameObject loading = Named("loading_menu");
		Add<EnergyBar>(Obj("loading_bar", loading, 0.5f, 0.4f));
		Text("tip_text", loading, 0.5f, 0.6f);
		Text("loading_text", loading, 0.5f, 0.4f);
		Wire(Add<loading_menu>(loading));

		Add<InGameAds>(Obj("AdsManager"));
		Add<MobileCoreManager>(Obj("MobileCoreManager"));
		Wire(Add<GoogleGameServices>(Obj("GoogleGameServices")), menuNames);
		Wire(Add<shop_inappbilling>(Obj("GoogleInAppBilling")));
		GameObject song = Sound("BackgroundSong");
		Add<BackgroundAudio>(song);
		Wire(Add<MainScript>(Obj("coins")));
		GameObject gauge = Gui("gauge", main, 0.9f, 0.5f, 0.1f, 0.1f);
		Add<resizegauge>(gauge).tex = gauge.guiTexture;
		GameObject dial = Obj("dial");
		Add<SpriteRenderer>(dial).sprite = Blank(256, 256);
		Wire(Add<ora_test>(dial));

		Gui("watchad_button", Named("ShopMenu"), 0.5f, 0.2f, 0.3f, 0.06f);
		Gui("watchvideo_button", Named("morecoins_menu"), 0.5f, 0.2f, 0.3f, 0.06f);
		Text("ad_ok_text", Named("ads_menu"), 0.5f, 0.5f, "You've received 500 coins");
		Text("ad_nook_text", Named("ads_menu"), 0.5f, 0.5f, "No video available");
		Wire(Add<WatchVideoAd>(Obj("WatchAd")), "watchad_button_1", "watchad_button", "watchad_button_2", "watchvideo_button", "shop_menu", "ShopMenu");

		Wire(Add<MenuDisabler>(cam), menuNames);
		foreach (GameObject g in made.ToArray())
			foreach (MonoBehaviour m in new MonoBehaviour[] { g.GetComponent<main_menu_gui>(), g.GetComponent<LikeMenuGUI>() })
				if (m != null) Wire(m, menuNames);
	}
}
