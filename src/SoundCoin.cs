/*
 * Plays the coin clip on each SoundEatCoin call, restarting its AudioSource with that clip, at
 * volume 0 when the string under 0000000x5 is "OFF" and 1 otherwise.
 */
using UnityEngine;

public class SoundCoin: MonoBehaviour
{


    public AudioClip sound_coin;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    { }


    public void SoundEatCoin()

    {
        GetComponent<AudioSource>().clip = sound_coin;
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
