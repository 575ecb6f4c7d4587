// The MainMenu scene: the menu panels parked above the screen (y 2) that slide down to y 0, their
// buttons, and the managers the scripts find by name.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Wire aliases: main_menu fields take the MainMenu panel, and shop_menu fields take the
	/// ShopMenu panel.
	/// </summary>
	static readonly string[] menuNames = { "main_menu", "MainMenu", "shop_menu", "ShopMenu" };

	static GameObject Panel(string name)
	{
		// Its own texture has zero size. It starts at viewport y 2, above the 0 to 1 screen.
		GameObject panel = Gui(name, null, 0, 2, 0, 0);
		// menu_down brings the panel to y 0, onto the screen, and menu_up sends it back to y 2.
		Clip(panel, "menu_down", 0.5f, new Vector3(0, 0, 0));
		Clip(panel, "menu_up", 0.5f, new Vector3(0, 2, 0));
		return panel;
	}

	/// <summary>A button with its pressed look "NAME_over" as its child; the button carries the press clips.</summary>
	static GameObject Button(string name, GameObject panel, float x, float y)
	{
		// Each button is 0.3 by 0.06 in viewport parts, so a column spaced 0.07 leaves 0.01
		// between buttons.
		GameObject button = Gui(name, panel, x, y, 0.3f, 0.06f);
		Clip(button, "button_press", 0.1f);
		Clip(button, "button_release", 0.1f);
		// The over child has zero size and sits one lower on z than its button.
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
		// The default column is centred at x 0.5 and starts at y 0.8.
		Buttons<T>(panel, 0.5f, 0.8f, names);
	}

	/// <summary>A column of buttons at x, from the top down.</summary>
	static void Buttons<T>(GameObject panel, float x, float top, params string[] names) where T : MonoBehaviour, new()
	{
		// Each button sits 0.07 below the last: the nine main menu buttons run from 0.8 down to
		// 0.24.
		for (int i = 0; i < names.Length; i++) Add<T>(Button(names[i], panel, x, top - 0.07f * i));
	}

	/// <summary>A container that slides sideways: "in" to x 0, "out" to x 1 (off the screen).</summary>
	static GameObject Slider(string name, GameObject parent, float x, string inClip, string outClip)
	{
		// x is the starting place; the in clip moves the object to x 0 and the out clip to x 1,
		// each in 0.3 s.
		GameObject g = Obj(name, parent, x);
		Clip(g, inClip, 0.3f, new Vector3(0, 0, 0));
		Clip(g, outClip, 0.3f, new Vector3(1, 0, 0));
		return g;
	}

	static void MainMenu()
	{
		// Built first but wired only near the end, once the menu panels exist.
		GameObject services = Obj("GoogleGameServices");
		GameObject cam = Camera();
		GameObject main = Panel("MainMenu");
		// Every panel is built before any button, so Named finds about_menu, exit_menu and the
		// rest below.
		foreach (string menu in new[] { "about_menu", "settings_menu", "ShopMenu", "loading_menu", "exit_menu", "login_menu",
			"ads_menu", "payment_menu", "tutorial_menu", "reset_menu", "needcoin_menu", "morecoins_menu" })
			Panel(menu);
		// Not a Panel: a zero-size GUI at the origin with no slide clips, and it starts inactive.
		GameObject like = Gui("like_menu", null, 0, 0, 0, 0);
		like.SetActive(false);
		Sound("audio_menu_fx");
		Sound("button_fx");

		// main_menu_gui sits on the panel as well as on each of its buttons.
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
		// Built before Shop runs, because Shop looks up locked_upgrade_bg by name to add its
		// clips.
		foreach (string name in new[] { "garage_logo", "ship_background", "budget_background", "specs_background_texture", "ship_background_texture",
			"locked_upgrade_bg", "ship_upgrades_texture" })
			Add<Scaler>(Gui(name, Named("ShopMenu"), 0.5f, 0.5f, 1, 1, -5));

		Buttons<LikeMenuGUI>(like, "yes_like_button", "no_like_button");
		Text("question", like, 0.5f, 0.7f, "Do you like the game?");

		GameObject tutorial = Named("tutorial_menu");
		Add<AudioSource>(tutorial);
		// Three pages share one place; SetActive(page == 1) leaves only page_1 active.
		for (int page = 1; page <= 3; page++) Gui("page_" + page, tutorial, 0.5f, 0.5f, 0.8f, 0.6f).SetActive(page == 1);
		Gui("tutorial_background", tutorial, 0.5f, 0.5f, 1, 1, -5);
		// main_menu maps to the MainMenu panel, and background maps to tutorial_background.
		Wire(Add<TutorialPage>(tutorial), "main_menu", "MainMenu", "background", "tutorial_background");

		GameObject loading = Named("loading_menu");
		Add<EnergyBar>(Obj("loading_bar", loading, 0.5f, 0.4f));
		Text("tip_text", loading, 0.5f, 0.6f);
		Text("loading_text", loading, 0.5f, 0.4f);
		Wire(Add<loading_menu>(loading));

		Add<InGameAds>(Obj("AdsManager"));
		Add<MobileCoreManager>(Obj("MobileCoreManager"));
		Wire(Add<GoogleGameServices>(services), menuNames);
		// With no alias, the payment_menu field takes the payment_menu panel by its own name.
		Wire(Add<shop_inappbilling>(Obj("GoogleInAppBilling")));
		GameObject song = Sound("BackgroundSong");
		// BackgroundAudio drives the AudioSource that Sound added.
		Add<BackgroundAudio>(song);
		Wire(Add<MainScript>(Obj("coins")));
		GameObject gauge = Gui("gauge", main, 0.9f, 0.5f, 0.1f, 0.1f);
		// tex takes the GUITexture that Gui put on gauge.
		Add<resizegauge>(gauge).tex = gauge.guiTexture;
		GameObject dial = Obj("dial");
		Add<SpriteRenderer>(dial).sprite = Blank(256, 256);
		Wire(Add<ora_test>(dial));

		// MenuDisabler is wired after Shop so every panel and shop object can be found.
		Shop();
		Wire(Add<MenuDisabler>(cam), menuNames);
		// The aliases send ad_menu to ads_menu. They send the two _over fields to the NAME_over
		// children that Button made for watchad_button and doublexcoin_button.
		foreach (GameObject g in made.ToArray())
			foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>())
				if (m is main_menu_gui || m is LikeMenuGUI || m is shop_menu_gui || m is morecoins_gui || m is settings_menu_gui || m is upgrades_gui)
					Wire(m, "main_menu", "MainMenu", "shop_menu", "ShopMenu", "ad_menu", "ads_menu", "watch_ad_button_over", "watchad_button_over",
						"doublexcoins_button_over", "doublexcoin_button_over");
	}

	/// <summary>The garage, the coin menus, the ads menu and the settings.</summary>
	static void Shop()
	{
		// ShopMenu and its backgrounds come from MainMenu, which must run first; otherwise Named
		// returns null.
		GameObject shop = Named("ShopMenu");
		Sound("audio_guibutton_fx");
		Text("ship_price", shop, 0.5f, 0.9f);
		// Ship_specs starts on the screen at x 0, and its out clip ship_specs sends it to x 1.
		GameObject specs = Slider("Ship_specs", shop, 0, "ship_specs_in", "ship_specs");
		Clip(specs, "ship_specs", 0.3f, new Vector3(1, 0, 0));
		foreach (string bar in new[] { "engine_energybar", "handling_energybar", "fuel_energybar", "durability_energybar" })
			Add<EnergyBar>(Obj(bar, specs, 0.8f, 0.5f));
		// Starts at x 1, off to the right, until upgrades_button_in brings it to x 0.
		GameObject upgrades = Slider("Upgrades Button", shop, 1, "upgrades_button_in", "upgrades_button_out");
		// The upgrade buttons form a column at x 0.15: y 0.8, 0.73, 0.66 and 0.59.
		Buttons<shop_menu_gui>(upgrades, 0.15f, 0.8f, "engine_upgrade_button", "handling_upgrade_button", "fuel_upgrade_button", "durability_upgrade_button");
		foreach (string star in new[] { "engine_star", "handling_star", "fuel_star", "durability_star" })
			Wire(Add<upgrades_star>(Gui(star, upgrades, 0.15f, 0.3f, 0.1f, 0.03f)));
		Clip(Named("locked_upgrade_bg"), "ship_upgrades_in", 0.3f);
		Clip(Named("locked_upgrade_bg"), "ship_upgrades_out", 0.3f);
		for (int n = 1; n <= 10; n++)
		{
			// Ship 1 starts on the screen at x 0 and ships 2 to 10 wait at x 1. Each ship has
			// _upgrades and _extras panels at x 1, thirty slide objects in all.
			GameObject ship = Slider("ship_" + n, shop, n == 1 ? 0 : 1, "select_ship_in", "select_ship_out");
			foreach (string panel in new[] { "_upgrades", "_extras" })
				Slider("ship_" + n + panel, ship, 1, "ship_upgrades_in", "ship_upgrades_out");
		}
		Buttons<shop_menu_gui>(shop, "back_shop_button", "rockets_button", "upgrade_button", "paint_button", "previousship_button",
			"nextship_button", "buy_ship_button", "watchad_button");
		// At y 0.24 it continues the eight-button column above, whose last slot is 0.31.
		Add<morecoins_gui>(Button("morecoins_button", shop, 0.5f, 0.24f));
		// Above garage_logo, which Scaler lays over 0.36 to 0.64 of the height in front of them.
		Buttons<upgrades_gui>(shop, 0.85f, 0.87f, "engine_button", "handling_button", "durability_button", "fuel_button");
		// The aliases fill locked_upgrades_bg, ship_specs and upgrades_button from
		// locked_upgrade_bg, Ship_specs and Upgrades Button.
		garage_selectship garage = Wire(Add<garage_selectship>(shop), "locked_upgrades_bg", "locked_upgrade_bg", "ship_specs", "Ship_specs", "upgrades_button", "Upgrades Button");
		// Ten prices as strings, one per ship, from ship_1 to ship_10.
		garage.ship_prices = new[] { "0", "500", "1000", "2000", "3500", "5000", "7500", "10000", "15000", "20000" };
		Wire(Add<ship_specs>(shop), menuNames);
		GameObject old = Obj("select_ship_page", shop);
		Gui("upgrdae_page_icon", old, 0.5f, 0.1f, 0.1f, 0.05f);
		Obj("ship_1_page", old);
		Obj("ship_2_page", old);
		// maxpage 2 matches the two page objects built just above.
		Wire(Add<selectship_gui>(old)).maxpage = 2;
		old.SetActive(false);

		// Ten buttons from y 0.8 down to 0.17. Built before needcoin_menu, so Named returns this
		// menu's watchvideo_button rather than the copy there.
		Buttons<morecoins_gui>(Named("morecoins_menu"), "back_morecoins_button", "watchvideo_button", "coin_pile_button", "coin_box_button",
			"coin_box_large_button", "coin_chest_button", "coin_chest_large_button", "coin_barrel_button", "doublexcoin_button", "disableads_button");
		Buttons<morecoins_gui>(Named("needcoin_menu"), "need_morecoins_button", "back_needcoin_button", "watchvideo_button");
		Buttons<morecoins_gui>(Named("payment_menu"), "ok_payment_button");
		GameObject ads = Named("ads_menu");
		Buttons<morecoins_gui>(ads, "ok_ads_button");
		Text("ad_ok_text", ads, 0.5f, 0.5f, "You've received 500 coins");
		// Both texts sit at the same place, at the centre of the panel.
		Text("ad_nook_text", ads, 0.5f, 0.5f, "No video available");
		Text("ads_status_text", ads, 0.5f, 0.6f);
		Gui("cointex", ads, 0.7f, 0.6f, 0.05f, 0.03f);
		// watchad_button_1 takes the shop's watchad_button. watchad_button_2 takes the first
		// watchvideo_button built, the one on the morecoins menu.
		Wire(Add<WatchVideoAd>(Obj("WatchAd")), "watchad_button_1", "watchad_button", "watchad_button_2", "watchvideo_button", "shop_menu", "ShopMenu");
		Wire(Add<VungleManager>(Obj("VungleManager")), "watch_button", "watchad_button");

		GameObject settings = Named("settings_menu");
		// Seven buttons from y 0.8 down to 0.38.
		Buttons<settings_menu_gui>(settings, "fx_button", "sound_button", "game_control_button", "distance_change_button", "disable_ads_button",
			"reset_game_button", "back_settings_button");
		Buttons<settings_menu_gui>(Named("reset_menu"), "yes_reset_button", "no_reset_button");
		// Wired here, not in MainMenu's final loop. music_button and sound_button become the same
		// object, and the gamecontrol and distance fields and their _over fields go to the
		// game_control and distance_change buttons.
		Wire(Add<settings_menu_toggle_gui>(settings), "music_button", "sound_button", "gamecontrol_button", "game_control_button",
			"gamecontrol_button_over", "game_control_button_over", "distance_button", "distance_change_button", "distance_button_over", "distance_change_button_over");
	}
}
