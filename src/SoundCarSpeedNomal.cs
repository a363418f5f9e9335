/*
 * Plays or stops the normal-speed clip, using an AudioSource cached in Start, so calling either
 * method before Start throws. Volume is 0 when the string under 0000000x5 is "OFF", and 1
 * otherwise.
 */
using UnityEngine;

public class SoundCarSpeedNomal : MonoBehaviour {

    public AudioClip sound_speedNomal;
    private AudioSource SoureA;

    void Start()
    {

        SoureA = GetComponent<AudioSource>();

    }
    public void SoundSpeedNomal()
    {
        SoureA.clip = sound_speedNomal;
        if (PlayerPrefEncryption.GetString("0000000x5").Equals("OFF"))
        {
            SoureA.volume = 0;
        }
        else
        {
            SoureA.volume = 1;
        }

        SoureA.Play();
    }
	public void SoundOffSpeedNomal()
    {
        SoureA.clip = sound_speedNomal;
        SoureA.Stop();
    }
}
