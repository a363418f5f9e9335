/*
 * Plays the purchase success clip on its AudioSource at volume 0 when the effects string under
 * 0000000x5 is "OFF", and at 1 otherwise. The clip still plays while muted.
 */
using UnityEngine;

public class SoundBuySuccess : MonoBehaviour
{


    public AudioClip sound_buySuccess;
    

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
    
    
	public void SoundSuccess()
    {
        GetComponent<AudioSource>().clip = sound_buySuccess;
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
