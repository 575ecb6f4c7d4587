using UnityEngine;
using System.Collections;

/// <summary>
/// Plays a clip of this object's Animation on real time, so menus still slide while
/// Time.timeScale is 0.
/// </summary>
public class AnimationExtension : MonoBehaviour {

	public void PlayAnimation(string clip_name)
	{
		animation.Play(clip_name);
		StartCoroutine(play_unscaled(clip_name));
	}

	IEnumerator play_unscaled(string clip_name)
	{
		AnimationState state = animation[clip_name];
		if (state == null) yield break;
		// The clip's own clock is stopped; real time moves it instead.
		state.speed = 0;
		float start_time = Time.realtimeSinceStartup;
		while (animation.IsPlaying(clip_name))
		{
			yield return null;
			state.time = Time.realtimeSinceStartup - start_time;
			animation.Sample();
		}
	}
}
