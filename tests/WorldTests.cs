using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
	static MainGameScript Main { get { return Find("Main").GetComponent<MainGameScript>(); } }
	static GameObject Ship { get { return Main.spaceship; } }
	static Gauges Gauges { get { return Find("Main").GetComponent<Gauges>(); } }

	static void Launch()
	{
		Open("Game", ("#Played", 5));
		Do("tap launch_button", "wait 3.5");
	}

	/// <summary>Carries the ship up to y a unit a frame, so that everything it passes meets its trigger; nothing hits it.</summary>
	static void MoveShip(float x, float y)
	{
		Ship.GetComponent<PolygonCollider2D>().enabled = false;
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
		Assert.Equal(31, Engine.Objects.Where(g => g.tag == "Clouds").Max(g => g.transform.position.y), 2);
		Assert.Equal(38, Engine.Objects.Where(g => g.tag == "enemy_object").Max(g => g.transform.position.y), 2);
		MoveShip(0, 5 + 51.1f);
		Assert.NotNull(Background(223.9f));
		for (int loop = 3; loop <= 7; loop++) MoveShip(0, 5 + 51.1f * (loop - 1));
		Assert.Same(loops.back_2, Background(172.8f + 51.1f * 6).GetComponent<SpriteRenderer>().sprite);
		MoveShip(0, 5 + 51.1f * 7);
		MoveShip(0, 5 + 51.1f * 8);
		Assert.Same(loops.back_4, Background(172.8f + 51.1f * 8).GetComponent<SpriteRenderer>().sprite);
		MoveShip(0, 5 + 51.1f * 9);
		Assert.Same(loops.back_5, Background(172.8f + 51.1f * 9).GetComponent<SpriteRenderer>().sprite);
		Assert.False(loops.respawn_clouds);
		for (int loop = 11; loop <= 13; loop++) MoveShip(0, 5 + 51.1f * (loop - 1));
		Assert.Same(loops.back_6, Background(172.8f + 51.1f * 12).GetComponent<SpriteRenderer>().sprite);
		Assert.Null(Find("clouds"));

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
		GameObject wave = Engine.Objects.Single(g => g.tag == "enemy_object" && g.transform.position.y > 53);
		Assert.False(wave.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(wave.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(wave.transform.GetChild(2).gameObject.activeSelf);
	}
}
