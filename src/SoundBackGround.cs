/*
 * Plays the background clip on start at volume 0 when the effects string under 0000000x5 is "OFF",
 * and at 1 otherwise, so muting keeps it playing silently. SoundOffBG stops it.
 */
using UnityEngine;

public class SoundBackGround : MonoBehaviour {

	public AudioClip sound_background;
	void Start () {
		SoundOnBG();
	}
	public void SoundOnBG()
	{
        GetComponent<AudioSource> ().clip = sound_background;

        if (PlayerPrefEncryption.GetString("0000000x5").Equals("OFF"))
        {
            GetComponent<AudioSource>().volume = 0;
        }
        else
        {
            GetComponent<AudioSource>().volume = 1;
        }
        GetComponent<AudioSource> ().Play();
	}
	public void SoundOffBG()
	{
		GetComponent<AudioSource> ().clip = sound_background;
		GetComponent<AudioSource> ().Stop ();
	}

}
