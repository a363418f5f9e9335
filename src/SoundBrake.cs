/*
 * Plays the brake clip at volume 0 or 1, depending on whether the string under 0000000x5 is "OFF".
 * Start stores this instance in the static sound field, which stays null until then.
 */
using UnityEngine;

public class SoundBrake : MonoBehaviour {

    public AudioClip sound_brake;
    public static SoundBrake sound;
    
	void Start () {
        sound = this;
	}
	public void SoundCarBrake()
    {
        GetComponent<AudioSource>().clip = sound_brake;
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
}
