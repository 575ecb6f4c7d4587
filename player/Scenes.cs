// The three scenes, built in code as the scene files would hold them.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Register("Splash", () => { made.Clear(); Splash(); });
		Engine.Register("MainMenu", () => { made.Clear(); MainMenu(); });
		Engine.Register("Game", () => { made.Clear(); Game(); });
	}

	static GameObject Camera(float y = 0)
	{
		GameObject cam = Obj("Main Camera", null, 0, y, -10);
		cam.tag = "MainCamera";
		Add<Camera>(cam);
		return cam;
	}

	/// <summary>The logo falls, lands on the ground and turns; the bar fills; the menu loads after 3.5 s.</summary>
	static void Splash()
	{
		Camera();
		GameObject logo = Obj("logo", null, 0, 1);
		Clip(logo, "logo_scale", 1);
		Clip(logo, "logo_rotate", 0.5f);
		Clip(logo, "logo_move", 0.5f, new Vector3(0, 2, 0));
		Clip(Obj("small_slice"), "slice_2", 0.5f);
		Clip(Obj("big_slice"), "slice1", 0.5f);
		Clip(Obj("finalslice_logo"), "finalslice_fade", 0.5f);
		Add<EnergyBar>(Obj("loading_bar", null, 0, -4));
		Add<BoxCollider2D>(Obj("ground", null, 0, -3)).size = new Vector2(10, 1);

		GameObject piece = Obj("logo_piece", null, 0, 2);
		Add<Animation>(piece);
		Add<Rigidbody2D>(piece);
		Add<BoxCollider2D>(piece);
		Wire(Add<splash_animation>(piece), "logo_object", "logo").drop_fx = new AudioClip();
		Add<PushUpward>(piece);
	}
}
