/*
 * Plays the speed-up clip at volume 0 or 1 according to the "OFF" string under 0000000x5, and
 * stops it on request. Start sets the static sound field, so callers using it find null before
 * then.
 */
using UnityEngine;

/**
 * 
 * Class su dung cho NEW SOUND 
 * 
 * 
 * */

public class SoundCarSpeedUp : MonoBehaviour {

	public AudioClip sound_speedup;
	public static SoundCarSpeedUp sound;


	void Start () {
		sound = this;
	}

	public void SoundSpeedUp()
	{
		GetComponent<AudioSource>().clip = sound_speedup;
		if (PlayerPrefEncryption.GetString("0000000x5").Equals("OFF"))
		{
			GetComponent<AudioSource>().volume = 0;
		}
		else
		{
			GetComponent<AudioSource>().volume = 1;
		}

		GetComponent<AudioSource>().Play();
	}
	public void SoundOffSpeedUp()
	{
		GetComponent<AudioSource>().clip = sound_speedup;
		GetComponent<AudioSource>().Stop();
	}
}
