using UnityEngine;

/// <summary>
/// Sits on "Main" beside Gauges: swaps the flying ship's sprite for its damaged looks, one per
/// ship in ship order.
/// </summary>
public class ChangeShipTexture : MonoBehaviour {

	public Sprite[] damage_50_sprites;
	public Sprite[] damage_75_sprites;

	public void damage_50()
	{
		change_sprite(damage_50_sprites);
	}

	public void damage_75()
	{
		change_sprite(damage_75_sprites);
	}

	void change_sprite(Sprite[] sprites)
	{
		MainGameScript main_script = GetComponent<MainGameScript>();
		main_script.spaceship.GetComponent<SpriteRenderer>().sprite = sprites[(int)main_script.base_specs - 1];
	}
}
