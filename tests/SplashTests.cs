/*
 * Loads the Splash scene under the test harness and checks what it leaves behind after simulated
 * time. After three seconds the launch counters are 1, the logo has turned exactly once and the
 * small slice has reached its second clip. After 0.6 more seconds the scene has switched to
 * MainMenu exactly once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SplashTests : Play
{
	[Fact]
	public void Splash_counts_launches_turns_the_landed_logo_and_loads_the_menu()
	{
		Engine.Load("Splash");
		Do("wait 3");
		Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("#Played"));
		Animation logo = GameObject.Find("logo").animation;
		Assert.Equal(1, logo.played.Count(clip => clip == "logo_rotate"));
		Assert.Equal("slice_2", GameObject.Find("small_slice").animation.lastPlayed);
		Assert.Equal("Splash", Application.loadedLevelName);

		Do("wait 0.6");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, lines.Count(l => l == "scene: MainMenu"));

		// The count is read before Restart so that the next Splash load can be shown to add
		// exactly one, for example 1 to 2.
		int played = PlayerPrefs.GetInt("#Played");
		Restart();
		Engine.Load("Splash");
		Do("wait 0.1");
		Assert.Equal(played + 1, PlayerPrefs.GetInt("#Played"));
	}

	[Fact]
	public void Logo_does_not_turn_before_it_lands()
	{
		Engine.Load("Splash");
		// At half a second the rotate clip must not have played yet, although the first test sees
		// it by three seconds.
		Do("wait 0.5");
		Assert.DoesNotContain("logo_rotate", GameObject.Find("logo").animation.played);
	}
}
