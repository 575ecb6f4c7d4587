// The Game scene: the ten ships, the flight GUI, the gauges, the game-over and pause menus.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	static readonly string[] gameNames = { "main_script", "Main", "main_game_script", "Main", "gauge_script", "Main", "meters_script", "Main",
		"getmore_coin_menu", "getmorecoins_menu", "button_audio", "button_fx", "change_ship_texture_script", "Main" };

	static GameObject Needle(string name, float x)
	{
		GameObject needle = Obj(name);
		Sprite2D sprite = Wire(Add<Sprite2D>(needle));
		sprite.x = x;
		sprite.y = 1100;
		sprite.maxRotation = 180;
		return needle;
	}

	/// <summary>A button whose pressed look is its child and which plays its clips on real time.</summary>
	static GameObject GameButton<T>(string name, GameObject parent, float x, float y) where T : MonoBehaviour, new()
	{
		GameObject button = Button(name, parent, x, y);
		Add<AnimationExtension>(button);
		Add<T>(button);
		return button;
	}

	static void Game()
	{
		GameObject cam = Camera();
		Add<CameraControl>(cam);
		Add<CameraShake>(cam);
		GameObject main = Obj("Main");
		var flight = Add<MainGameScript>(main);
		Add<Gauges>(main);
		GameObject[] ships = new GameObject[10];
		var damaged = Add<ChangeShipTexture>(main);
		damaged.damage_50_sprites = new Sprite[10];
		damaged.damage_75_sprites = new Sprite[10];
		for (int n = 0; n < 10; n++)
		{
			GameObject ship = ships[n] = Obj("SpaceShip", null, 0, -2.5f);
			Add<SpriteRenderer>(ship).sprite = Blank(100, 200);
			Add<ParticleEmitter>(Obj("thrust", ship, 0, -1));
			Add<Rigidbody2D>(ship).gravityScale = 0;
			Add<PolygonCollider2D>(ship);
			Add<AudioSource>(ship);
			damaged.damage_50_sprites[n] = Blank(100, 200);
			damaged.damage_75_sprites[n] = Blank(100, 200);
		}

		Obj("background_looper").AddComponent<BackgroundScroller>();
		Add<ParticleEmitter>(Obj("smoke", null, 0, -3.5f));
		GameObject slider = Gui("speed_slider", null, 0.9f, 0.3f, 0.06f, 0.4f);
		Clip(slider, "speed_button", 0.5f);
		Add<DraggableGUIElement>(Gui("speed_knob", slider, 0, -0.1f, 0.08f, 0.04f, 1));

		GameObject gui = Obj("game_gui");
		GameButton<pause_menu_gui>("pause_button", gui, 0.9f, 0.95f);
		foreach (string turn in new[] { "left_turn_button", "right_turn_button" })
			Add<GUIListener>(Gui(turn, gui, turn[0] == 'l' ? 0.15f : 0.6f, 0.1f, 0.25f, 0.1f));
		GameObject launch = Gui("launch_button", gui, 0.5f, 0.5f, 0.3f, 0.1f);
		Clip(launch, "launch_button", 0.5f);
		Gui("launch_button_over", launch, 0, 0, 0, 0, -2);
		Wire(Add<GUIListener>(launch));
		Text("distance_meter", gui, 0.1f, 0.95f);
		foreach (string bar in new[] { "left_bar", "right_bar" })
			Clip(Obj(bar), "bar_in", 0.5f);
		Sound("countdown_audio");
		Sound("BackgroundSong");
		Sound("button_fx");

		GameObject over = Panel("gameover_menu");
		Text("gameover_text", over, 0.5f, 0.8f);
		Text("distance_score", over, 0.5f, 0.7f);
		Text("coins_socre", over, 0.5f, 0.6f);
		GameButton<gameover_gui>("continue_button", over, 0.5f, 0.45f);
		GameButton<pause_menu_gui>("replay_button", over, 0.3f, 0.3f);
		GameButton<pause_menu_gui>("menu_button", over, 0.7f, 0.3f);
		over.SetActive(false);

		GameObject pause = Obj("pause_menu", null, 0, 2);
		Clip(pause, "small_menu_down", 0.5f, new Vector3(0, 0, 0));
		Clip(pause, "small_menu_up", 0.5f, new Vector3(0, 2, 0));
		Add<AnimationExtension>(pause);
		for (int i = 0; i < 5; i++)
			GameButton<pause_menu_gui>(new[] { "resume_button", "replay_button", "menu_button", "leaderboards_button", "achievements_button" }[i],
				pause, 0.5f, 0.8f - 0.08f * i);
		GameObject coins = Obj("getmorecoins_menu", pause);
		Add<AnimationExtension>(coins);
		Add<Animation>(coins);
		GameButton<pause_menu_gui>("ok_getcoin_button", coins, 0.3f, 0.3f);
		GameButton<pause_menu_gui>("no_getcoin_button", coins, 0.7f, 0.3f);
		Clip(Gui("fade_object", null, 0.5f, 0.5f, 1, 1, -10), "fade", 1);

		Add<InGameAds>(Obj("InGameAds"));
		Add<MobileCoreManager>(Obj("MobileCoreManager"));
		Wire(Add<InGameWatchAds>(Obj("InGameWatchAds")), gameNames);
		Wire(Add<AdColonyManager2>(Obj("AdColonyManager2")), gameNames);
		Needle("fuel_needle", 40);
		Needle("health_needle", 160);
		Needle("speed_needle", 280);

		for (int n = 0; n < 10; n++)
		{
			typeof(MainGameScript).GetField("spaceship_" + (n + 1)).SetValue(flight, ships[n]);
			Wire(Add<ShipControl>(ships[n]), "slider_object", "speed_knob");
			Wire(Add<RespawnObjectLoops>(ships[n]), gameNames);
		}
		Wire(flight, "thrust_object", "thrust");
		Wire(main.GetComponent<Gauges>(), gameNames);
		foreach (GameObject g in made.ToArray())
			foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>())
				if (m is pause_menu_gui || m is gameover_gui) Wire(m, gameNames);
	}
}
