using UnityEngine;

/// <summary>
/// Crash sound, reached through the static Sound field set in Start.
/// </summary>
public class SoundCrash : MonoBehaviour {
	
	

public AudioClip sound_crash;
public static SoundCrash Sound;
//	 Use this for initialization
	void Start () {
		Sound = this;
	}
	
	
	public void SoundCarCrash() //Phat am thanh khi xe bi dam vao vat the
	{
        GetComponent<AudioSource>().clip = sound_crash;
        // Mute is applied per call, so it follows the setting at the moment of the crash.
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
