using UnityEngine;

/// <summary>
/// Sits on "BackgroundSong": the song is muted while Volume_Fx is -1 and plays otherwise.
/// </summary>
public class BackgroundAudio : MonoBehaviour {

	void Start () {
		change_audio();
	}

	public void change_audio()
	{
		if(PlayerPrefs.GetInt("Volume_Fx") == -1)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
			if(!audio.isPlaying)
			{
				audio.Play();
			}
		}
	}
}
