// The Game scene: the ten ships, the flight GUI, the gauges, the game-over and pause menus.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Pairs of field name and object name for Wire. A field called main_script, main_game_script,
	/// gauge_script, meters_script or change_ship_texture_script is filled from Main, so a
	/// component field gets Main's component of the field's type. getmore_coin_menu fills from
	/// getmorecoins_menu, button_audio from button_fx, and clouds_object from clouds.
	/// </summary>
	static readonly string[] gameNames = { "main_script", "Main", "main_game_script", "Main", "gauge_script", "Main", "meters_script", "Main",
		"getmore_coin_menu", "getmorecoins_menu", "button_audio", "button_fx", "change_ship_texture_script", "Main", "clouds_object", "clouds" };

	static GameObject Needle(string name, float x)
	{
		GameObject needle = Obj(name);
		// Wire runs before x, y and maxRotation are set, so it only fills the Sprite2D's object
		// fields. The y of 1100 counts down from the top of the screen, as Player.OnScreen reads
		// it.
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
		// AnimationExtension lets the button's clips run while Time.timeScale is 0, as it is on
		// the pause menu.
		Add<AnimationExtension>(button);
		Add<T>(button);
		return button;
	}

	/// <summary>A body in the world: a blank sprite of the given pixel size, no gravity, a collider from the sprite.</summary>
	static GameObject Body(string name, GameObject parent, float x, float y, int w, int h, float mass = 1)
	{
		GameObject g = Obj(name, parent, x, y);
		// The sprite goes on before the polygon collider, so the collider has a shape to take.
		Add<SpriteRenderer>(g).sprite = Blank(w, h);
		Rigidbody2D body = Add<Rigidbody2D>(g);
		body.gravityScale = 0;
		body.mass = mass;
		Add<PolygonCollider2D>(g);
		return g;
	}

	/// <summary>
	/// A collider with no renderer. trigger true gives an overlap-only area, such as
	/// respawn_trigger or the camera limits; false gives a solid box.
	/// </summary>
	static GameObject Box(string name, GameObject parent, float x, float y, float w, float h, bool trigger, string tag = "Untagged")
	{
		GameObject g = Obj(name, parent, x, y);
		g.tag = tag;
		BoxCollider2D box = Add<BoxCollider2D>(g);
		box.size = new Vector2(w, h);
		box.isTrigger = trigger;
		return g;
	}

	/// <summary>Backgrounds, clouds and enemy waves stacked above the launch pad; prefabs; pickups; bounds; HUD.</summary>
	static void World(GameObject cam)
	{
		Engine.Prefab(Body("dangersign_prefab", null, 0, 0, 50, 50));
		Engine.Prefab(Body("explosion_prefab", null, 0, 0, 100, 100));
		Add<SpriteRenderer>(Obj("main_background"));
		for (int i = 0; i < 4; i++)
			Add<SpriteRenderer>(Box("back_" + i, null, 0, -31.6f + 51.1f * i, 7.2f, 51.1f, false, "BackGround")).sprite = Blank(720, 5110);
		GameObject clouds = Obj("clouds");
		for (int i = 0; i < 2; i++) Box("cloud_" + i, clouds, i - 0.5f, 5 + 13 * i, 3, 1, false, "Clouds");
		for (int i = 0; i < 2; i++)
		{
			// Two waves, at heights 6 and 22. Each gets its eight groups as children in call
			// order, birds first.
			GameObject wave = Box("enemy_wave", null, 0, 6 + 16 * i, 7.2f, 2, false, "enemy_object");
			Obstacle<bird_behaviour>(wave, "birds", 0.001f);
			Obstacle<helicopter_behaviour>(wave, "helicopters", 0.001f);
			Obstacle<balloon_behaviour>(wave, "balloons", 0.001f);
			Obstacle<zeppelin_behaviour>(wave, "zeppelins", 0.001f);
			Obstacle<airplane_behaviour>(wave, "planes", 0.001f);
			Obstacle<satelite_behaviour>(wave, "satellites", 0.0005f);
			Obstacle<meteorite_behaviour>(wave, "meteorites", 0.01f);
			Obstacle<ufo_behaviour>(wave, "ufos", 0.0005f);
			// Children 1 to 7 are every group but birds, so each wave starts with only its birds
			// active.
			for (int group = 1; group < 8; group++) wave.transform.GetChild(group).gameObject.SetActive(false);
		}

		GameObject bird = Engine.Prefab(Body("bird_enemy", null, 0, 0, 100, 50));
		// The bird prefab ends up with two colliders: the polygon from Body and this trigger box.
		Add<BoxCollider2D>(bird).isTrigger = true;
		Wire(Add<offscreenenemy>(bird));
		GameObject meteor = Engine.Prefab(Body("meteor_enemy", null, 0, 0, 80, 80));
		Wire(Add<offscreenenemy>(meteor));
		foreach (string kind in new[] { "ufo", "airplane", "zeppelin", "balloon", "helicopter" })
			Engine.Prefab(Body(kind + "_enemy_prefab", null, 0, 0, 100, 50, 0.001f));
		// Runs after every prefab is built, because Wire only finds objects that already exist.
		// The aliases send the bird and meteor prefab fields to bird_enemy and meteor_enemy.
		enemy_spawn spawner = Wire(Add<enemy_spawn>(Named("Main")), "bird_enemy_prefab", "bird_enemy", "meteor_enemy_prefab", "meteor_enemy");
		spawner.helicopter_speed = spawner.balloon_speed = spawner.zeppelin_speed = spawner.airplane_speed = spawner.ufo_speed = 0.1f;
		GameObject first = Instantiate(bird, 1.5f, 9);
		// Object.Instantiate adds a (Clone) suffix, so the name is set back. Named still returns
		// the prefab, which entered made first.
		first.name = "bird_enemy";
		Engine.Prefab(Body("enemy_1", null, 0, 0, 100, 50));
		Wire(Add<enemy_spawn_1>(Obj("enemy_spawn_1")));
		foreach (string item in new[] { "fuel_item", "health_item" })
		{
			// item[0] picks the height: fuel_item starts with f and goes to y 12, health_item to y
			// 20.
			GameObject pickup = Obj(item, null, 0, item[0] == 'f' ? 12 : 20);
			Add<SpriteRenderer>(pickup).sprite = Blank(50, 50);
			Add<BoxCollider2D>(pickup).isTrigger = true;
			Add<item_pickup>(pickup);
		}
		// Wired only after both pickups exist, so their names can be found.
		Wire(Add<spawn_items>(Obj("spawn_items")));
		foreach (int side in new[] { 1, -1 })
			Add<Limit>(Box(side > 0 ? "top_limit" : "bottom_limit", cam, 0, 10 * side, 10, 1, true));
		Add<Fps>(Obj("fps"));
		// Needs fuel_needle, which Game builds before calling World; otherwise Named returns null
		// here.
		Add<Try>(Named("fuel_needle"));
		Add<test>(Obj("test_sprite")).gameObject.AddComponent<SpriteRenderer>().sprite = Blank();
	}

	static GameObject Instantiate(GameObject original, float x, float y)
	{
		// The copy goes into made so Named and Wire reach it; it gets z 1 and no rotation.
		GameObject copy = (GameObject)Object.Instantiate(original, new Vector3(x, y, 1), Quaternion.identity);
		made.Add(copy);
		return copy;
	}

	/// <summary>One obstacle two levels under its wave, in a group of its kind.</summary>
	static void Obstacle<T>(GameObject wave, string group, float mass) where T : MonoBehaviour, new()
	{
		// TrimEnd('s') names the body after its group: birds gives bird, ufos gives ufo.
		GameObject g = Body(group.TrimEnd('s'), Obj(group, wave), 0, 0, 100, 50, mass);
		Add<Animator>(g);
		Add<AudioSource>(g);
		// gameNames lets each obstacle script reach Main's components and the clouds, both built
		// before World runs.
		Wire(Add<T>(g), gameNames);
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
		// Ten looks of each kind, one per ship in ships order. ChangeShipTexture indexes them by
		// base_specs - 1, so base_specs 1 picks ship 0's sprites.
		var damaged = Add<ChangeShipTexture>(main);
		damaged.damage_50_sprites = new Sprite[10];
		damaged.damage_75_sprites = new Sprite[10];
		for (int n = 0; n < 10; n++)
		{
			// All ten ships share the name SpaceShip, so name lookups cannot tell them apart. They
			// are handed to MainGameScript by field further down.
			GameObject ship = ships[n] = Obj("SpaceShip", null, 0, -2.5f);
			Add<SpriteRenderer>(ship).sprite = Blank(100, 200);
			Add<ParticleEmitter>(Obj("thrust", ship, 0, -1));
			Add<Rigidbody2D>(ship).gravityScale = 0;
			Add<PolygonCollider2D>(ship);
			Add<AudioSource>(ship);
			Box("respawn_trigger", ship, 0, 0, 8, 12, true);
			Box("space_!", ship, 0, 0, 1, 2, false);
			Add<ReSpawnRocket>(ship);
			damaged.damage_50_sprites[n] = Blank(100, 200);
			damaged.damage_75_sprites[n] = Blank(100, 200);
		}

		Obj("background_looper").AddComponent<BackgroundScroller>();
		Add<ParticleEmitter>(Obj("smoke", null, 0, -3.5f));
		GameObject slider = Gui("speed_slider", null, 0.9f, 0.3f, 0.06f, 0.4f);
		Clip(slider, "speed_button", 0.5f);
		// The knob must be the slider's child: DraggableGUIElement takes its parent's GUITexture
		// screen rect as the track it moves within.
		Add<DraggableGUIElement>(Gui("speed_knob", slider, 0, -0.1f, 0.08f, 0.04f, 1));
		Add<Scaler>(Gui("speed_slider_background", null, 0, 0, 1, 1, -1));

		GameObject gui = Obj("game_gui");
		GameButton<pause_menu_gui>("pause_button", gui, 0.9f, 0.95f);
		foreach (string turn in new[] { "left_turn_button", "right_turn_button" })
			Add<GUIListener>(Gui(turn, gui, turn[0] == 'l' ? 0.15f : 0.6f, 0.1f, 0.25f, 0.1f));
		GameObject launch = Gui("launch_button", gui, 0.5f, 0.5f, 0.3f, 0.1f);
		Clip(launch, "launch_button", 0.5f);
		Gui("launch_button_over", launch, 0, 0, 0, 0, -2);
		// The over child is built before the listener is wired, so a field naming
		// launch_button_over can find it.
		Wire(Add<GUIListener>(launch));
		Text("distance_meter", gui, 0.1f, 0.95f);
		foreach (string bar in new[] { "left_bar", "right_bar" })
			Clip(Obj(bar), "bar_in", 0.5f);
		Sound("countdown_audio");
		Sound("BackgroundSong");
		// button_fx must exist before the menus are wired, because gameNames sends button_audio
		// fields to it.
		Sound("button_fx");

		GameObject over = Panel("gameover_menu");
		Text("gameover_text", over, 0.5f, 0.8f);
		Text("distance_score", over, 0.5f, 0.7f);
		Text("coins_socre", over, 0.5f, 0.6f);
		GameButton<gameover_gui>("continue_button", over, 0.5f, 0.45f);
		// replay_button and menu_button are built here before the pause menu's buttons of the same
		// names, so Named returns these game-over copies.
		GameButton<pause_menu_gui>("replay_button", over, 0.3f, 0.3f);
		GameButton<pause_menu_gui>("menu_button", over, 0.7f, 0.3f);
		over.SetActive(false);

		// Parked at y 2; its clips slide it to y 0 and back in half a second.
		GameObject pause = Obj("pause_menu", null, 0, 2);
		Clip(pause, "small_menu_down", 0.5f, new Vector3(0, 0, 0));
		Clip(pause, "small_menu_up", 0.5f, new Vector3(0, 2, 0));
		Add<AnimationExtension>(pause);
		// Five buttons 0.08 apart: y 0.8, 0.72, 0.64, 0.56 and 0.48.
		for (int i = 0; i < 5; i++)
			GameButton<pause_menu_gui>(new[] { "resume_button", "replay_button", "menu_button", "leaderboards_button", "achievements_button" }[i],
				pause, 0.5f, 0.8f - 0.08f * i);
		// No clips are added, so its Animation starts empty. gameNames hands this object to
		// getmore_coin_menu fields.
		GameObject coins = Obj("getmorecoins_menu", pause);
		Add<AnimationExtension>(coins);
		Add<Animation>(coins);
		GameButton<pause_menu_gui>("ok_getcoin_button", coins, 0.3f, 0.3f);
		GameButton<pause_menu_gui>("no_getcoin_button", coins, 0.7f, 0.3f);
		// A full-screen fade with a one-second clip, at z -10, the lowest z of any GUI object in
		// this scene.
		Clip(Gui("fade_object", null, 0.5f, 0.5f, 1, 1, -10), "fade", 1);

		Add<InGameAds>(Obj("InGameAds"));
		Add<MobileCoreManager>(Obj("MobileCoreManager"));
		Wire(Add<InGameWatchAds>(Obj("InGameWatchAds")), gameNames);
		Wire(Add<AdColonyManager2>(Obj("AdColonyManager2")), gameNames);
		// Three needles 120 apart on x. They must exist before World, which adds Try to
		// fuel_needle, and before Gauges is wired.
		Needle("fuel_needle", 40);
		Needle("health_needle", 160);
		Needle("speed_needle", 280);

		// World runs only once Main and its components exist, since it adds enemy_spawn to Main
		// and wires obstacles against it.
		World(cam);
		for (int n = 0; n < 10; n++)
		{
			// spaceship_1 to spaceship_10 are set by reflection from ships 0 to 9. Once set, Wire
			// skips these fields when flight is wired.
			typeof(MainGameScript).GetField("spaceship_" + (n + 1)).SetValue(flight, ships[n]);
			Wire(Add<ShipControl>(ships[n]), "slider_object", "speed_knob");
			Wire(Add<RespawnObjectLoops>(ships[n]), gameNames);
		}
		// thrust_object takes the first object named thrust, which is ship 0's child.
		Wire(flight, "thrust_object", "thrust");
		Wire(main.GetComponent<Gauges>(), gameNames);
		// Runs last, so the menu scripts on buttons see every object in the scene.
		foreach (GameObject g in made.ToArray())
			foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>())
				if (m is pause_menu_gui || m is gameover_gui) Wire(m, gameNames);
	}
}
