/*
 * Plays the button click clip, silenced with volume 0 when the string under 0000000x5 is "OFF".
 * Start sets the static sound instance, while ShopManager reaches this component by object name
 * instead.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour {

    
    public AudioClip sound_button;
    public static SoundButton sound;
    
	
	void Start () {
        sound = this;
    }

    public void SoundClickButton()//Phat am khi nhan vao Button
    {
        GetComponent<AudioSource>().clip = sound_button; 
        if (PlayerPrefEncryption.GetString("0000000x5").Equals("OFF"))
        {
            GetComponent<AudioSource>().volume = 0;
        }
        else {
            GetComponent<AudioSource>().volume = 1;
        }
        GetComponent<AudioSource>().Play();
    }
}
