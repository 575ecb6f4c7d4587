/*
 * Tests of the game scene after Launch, run by moving the ship and advancing frames through the
 * harness. MoveShip climbs the ship in one-unit steps, which drives the background loops, whose
 * period is 51.1 units. Loop k is reached at height 5 + 51.1 × (k − 1), and that loop's background
 * sits 172.8 units above it. Other tests place the ship directly on items or enemies and read the
 * gauges and the spawned clones. They also check the screen bounds and the HUD labels, needles and
 * sprite events.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
	/// <summary>Carries the ship up to y a unit a frame, so that everything it passes meets its trigger; nothing hits it.</summary>
	static void MoveShip(float x, float y)
	{
		// The collider is turned off and never turned back on, so the ship stays without
		// collisions after the call returns.
		Ship.GetComponent<PolygonCollider2D>().enabled = false;
		// Going from 0 to 5 gives frames at 1, 2, 3 and 4 and then a final frame at 5. A target at
		// or below y + 1 gives only the final frame, and a lower target is reached in one jump.
		for (float at = Ship.transform.position.y + 1; at < y; at++)
		{
			Ship.transform.position = new Vector3(x, at, 0);
			Engine.Frame();
		}
		Ship.transform.position = new Vector3(x, y, 0);
		Engine.Frame();
	}

	static GameObject Background(float y)
	{
		// Single throws if no background, or more than one, lies within 0.01 of y, so it also
		// catches duplicates.
		return Engine.Objects.Single(g => g.tag == "BackGround" && Mathf.Abs(g.transform.position.y - y) < 0.01f);
	}

	[Fact]
	public void Backgrounds_clouds_and_waves_are_recycled_above_the_ship()
	{
		Launch();
		RespawnObjectLoops loops = Ship.GetComponent<RespawnObjectLoops>();
		MoveShip(0, 5);
		Assert.NotNull(Background(172.8f));
		MoveShip(0, 15);
		// After reaching 15, the highest cloud sits at 31 and the highest wave at 38.
		Assert.Equal(31, Engine.Objects.Where(g => g.tag == "Clouds").Max(g => g.transform.position.y), 2);
		Assert.Equal(38, Engine.Objects.Where(g => g.tag == "enemy_object").Max(g => g.transform.position.y), 2);
		// Loop 2 is at 5 + 51.1, and its background lands at 172.8 + 51.1 = 223.9.
		MoveShip(0, 5 + 51.1f);
		Assert.NotNull(Background(223.9f));
		// Loops 3 to 7 end at 5 + 51.1 × 6 = 311.6, where the background at 479.4 must carry
		// back_2.
		for (int loop = 3; loop <= 7; loop++) MoveShip(0, 5 + 51.1f * (loop - 1));
		Assert.Same(loops.back_2, Background(172.8f + 51.1f * 6).GetComponent<SpriteRenderer>().sprite);
		MoveShip(0, 5 + 51.1f * 7);
		MoveShip(0, 5 + 51.1f * 8);
		Assert.Same(loops.back_4, Background(172.8f + 51.1f * 8).GetComponent<SpriteRenderer>().sprite);
		MoveShip(0, 5 + 51.1f * 9);
		Assert.Same(loops.back_5, Background(172.8f + 51.1f * 9).GetComponent<SpriteRenderer>().sprite);
		// By loop 10 cloud respawning has been switched off, and by loop 13 no clouds object is
		// left.
		Assert.False(loops.respawn_clouds);
		for (int loop = 11; loop <= 13; loop++) MoveShip(0, 5 + 51.1f * (loop - 1));
		Assert.Same(loops.back_6, Background(172.8f + 51.1f * 12).GetComponent<SpriteRenderer>().sprite);
		Assert.Null(Find("clouds"));

		// With gameover set, the move that would be loop 14 leaves the counter at 13.
		Main.gameover = true;
		MoveShip(0, 5 + 51.1f * 13);
		Assert.Equal(13, loops.background_loop_counter);
	}

	[Fact]
	public void Enemy_kinds_follow_the_distance()
	{
		Launch();
		MoveShip(0, 19.5f);
		Assert.True(Ship.GetComponent<RespawnObjectLoops>().spawn_helicopters);
		MoveShip(0, 30);
		// The wave above 53 shows only its second group.
		GameObject wave = Engine.Objects.Single(g => g.tag == "enemy_object" && g.transform.position.y > 53);
		Assert.False(wave.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(wave.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(wave.transform.GetChild(2).gameObject.activeSelf);
	}

	[Fact]
	public void Obstacles_cross_come_back_with_a_danger_sign_and_cost_health_when_hit()
	{
		Launch();
		Do("wait 5");
		Assert.Contains(Engine.Objects, g => g.name == "dangersign_prefab(Clone)");

		GameObject wave = Engine.Objects.First(g => g.tag == "enemy_object");
		// The helicopter group is forced on so that the ship can be placed on it.
		wave.transform.GetChild(1).gameObject.SetActive(true);
		GameObject helicopter = wave.transform.GetChild(1).GetChild(0).gameObject;
		Do("wait 0.02");
		Ship.transform.position = helicopter.transform.position;
		Do("wait 0.02");
		// A helicopter hit leaves health at 25, removes the helicopter and spawns an explosion.
		Assert.Equal(25, Gauges.health_needle.currentValue, 3);
		Assert.False(helicopter.activeSelf);
		Assert.Contains(Engine.Objects, g => g.name == "explosion_prefab(Clone)");

		GameObject bird = wave.transform.GetChild(0).GetChild(0).gameObject;
		Ship.transform.position = bird.transform.position;
		Do("wait 0.02");
		// A bird hit leaves the bird active but falling at gravity 0.5 with its collider off.
		Assert.Equal(45, Gauges.health_needle.currentValue, 3);
		Assert.True(bird.activeSelf);
		Assert.Equal(0.5f, bird.rigidbody2D.gravityScale);
		Assert.False(bird.GetComponent<PolygonCollider2D>().enabled);
		// Re-enabling the bird and then placing it at x = 9 must bring it back within 5 of the
		// centre.
		bird.SetActive(false);
		bird.SetActive(true);
		bird.transform.position = new Vector3(9, bird.transform.position.y, 1);
		Do("wait 0.02");
		Assert.True(Mathf.Abs(bird.transform.position.x) < 5, "the bird is sent back to an edge");

		GameObject other = Engine.Objects.Last(g => g.tag == "enemy_object");
		// Each group from 1 to 7, once activated, places its first child away from x = 0.
		for (int group = 1; group < 8; group++)
		{
			other.transform.GetChild(group).gameObject.SetActive(true);
			Assert.NotEqual(0, other.transform.GetChild(group).GetChild(0).position.x);
		}
	}

	[Fact]
	public void Spawners_place_and_push_enemies_and_replace_birds_that_leave()
	{
		Launch();
		enemy_spawn spawner = Find("Main").GetComponent<enemy_spawn>();
		// The meteor appears at x = −6, 8 above the ship, and its rightward speed grows from frame
		// to frame.
		spawner.spawn_meteor(1);
		GameObject meteor = Find("meteor_enemy(Clone)");
		Assert.Equal(-6, meteor.transform.position.x, 3);
		Assert.Equal(Ship.transform.position.y + 8, meteor.transform.position.y, 3);
		Do("wait 0.1");
		float speed = meteor.rigidbody2D.velocity.x;
		Do("wait 0.1");
		Assert.True(meteor.rigidbody2D.velocity.x > speed && speed > 0);

		spawner.spawn_bird(0);
		GameObject bird = Engine.Objects.Last(g => g.name == "bird_enemy(Clone)");
		// After crossing from x = 0 to x = 9 the bird is destroyed, and a single bird clone
		// remains in its place.
		Assert.Equal(Ship.transform.position.y + 20, bird.transform.position.y, 3);
		bird.transform.position = new Vector3(0, bird.transform.position.y, 1);
		Do("wait 0.02");
		bird.transform.position = new Vector3(9, bird.transform.position.y, 1);
		Do("wait 0.02");
		Assert.False(bird);
		Assert.Single(Engine.Objects, g => g.name == "bird_enemy(Clone)");

		// Setting these flags makes the next frames spawn exactly one enemy_1 and one fuel_item
		// clone.
		Find("enemy_spawn_1").GetComponent<enemy_spawn_1>().spawn = true;
		Find("spawn_items").GetComponent<spawn_items>().generate = true;
		Do("wait 0.1");
		Assert.Single(Engine.Objects, g => g.name == "enemy_1(Clone)");
		float x = Engine.Objects.Single(g => g.name == "fuel_item(Clone)").transform.position.x;
		Assert.True(x != 2 && Mathf.Abs(x) <= 2.5625f, "the clone's own Start places it within the screen");
	}

	[Fact]
	public void Pickups_give_back_fuel_and_health_and_bounds_hold_the_ship()
	{
		Launch();
		// Both gauges start at 80 so the effect of each pickup can be read off.
		Gauges.fuel_needle.currentValue = 80;
		Gauges.health_needle.currentValue = 80;
		GameObject fuel = Find("fuel_item"), health = Find("health_item");
		float fuel_y = fuel.transform.position.y;
		Ship.transform.position = fuel.transform.position;
		Do("wait 0.02");
		Assert.Equal(48, Gauges.fuel_needle.currentValue, 1);
		// The fuel item moves up 45 after pickup. If the ship passes 8.5 above the item, it is
		// moved to about 35 above the ship.
		Assert.Equal(fuel_y + 45, fuel.transform.position.y, 3);
		Ship.transform.position = health.transform.position;
		Do("wait 0.02");
		Assert.Equal(56, Gauges.health_needle.currentValue, 1);
		Ship.transform.position = new Vector3(0, fuel.transform.position.y + 8.5f, 0);
		Do("wait 0.02");
		Assert.Equal(Ship.transform.position.y + 35, fuel.transform.position.y, 0);

		// Going 8.6 above the camera sets the ship's upward velocity to −2, and x = 5 wraps the
		// ship past −3.
		Ship.transform.position = new Vector3(0, Camera.main.transform.position.y + 8.6f, 0);
		Do("wait 0.02");
		Assert.Equal(-2, Ship.rigidbody2D.velocity.y, 3);
		Ship.transform.position = new Vector3(5, 0, 0);
		Do("wait 0.02");
		Assert.True(Ship.transform.position.x < -3);
	}

	[Fact]
	public void HUD_shows_the_frame_rate_needles_and_sprite_mouse_events()
	{
		Launch();
		Assert.Contains("FPS :50", Engine.Labels);
		Gauges.health_needle.currentValue = 50;
		Do("wait 0.02");
		// 50 turns the needle 90 degrees, and 120 gives 180 rather than the 216 that 1.8 degrees
		// per unit would give.
		Assert.Equal(90, Gauges.health_needle.rotation, 3);
		Gauges.health_needle.currentValue = 120;
		Do("wait 0.02");
		Assert.Equal(180, Gauges.health_needle.rotation, 3);
		// A Sprite2D with a texture and a target object becomes ready after one frame.
		Sprite2D label = new GameObject("label").AddComponent<Sprite2D>();
		label.texture = new Texture2D(10, 10);
		label.posToObj = Find("fuel_needle");
		label.positionTo = 1;
		Do("wait 0.02");
		Assert.True(label.ready);
		Do("tap fuel_needle");
		Assert.Contains("log: bloke mousedown", lines);
		Assert.Contains("log: bloke mouseup", lines);
		Do("tap launch_button");
		Assert.Equal(Mathf.InverseLerp(0.5f, Screen.width, 360), Find("test_sprite").renderer.material.floats["_Cutoff"], 3);
	}
}
