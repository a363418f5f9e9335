/*
 * Settings panel that syncs its checkboxes and language sprites with stored preferences when
 * enabled, and flips those preferences from its toggles. Key 0000000x5 holds an int for the
 * background checkbox through PlayerPrefs and also the "ON" or "OFF" effects string through
 * PlayerPrefEncryption, which the Sound components read to set their volume. Key 0000000x33 holds
 * the language int that SetupLanguae and both shops also read.
 */
using UnityEngine;


public class SettingWindow : MonoBehaviour {
	public GameObject checkBoxBG;
	public GameObject checkBoxEf;

    public UISprite On;
    public UISprite Off;


    void OnEnable()
    {
        // Any nonzero stored int shows the background checkbox.
        if (PlayerPrefs.GetInt("0000000x5") == 0)
        {
            checkBoxBG.SetActive(false);
        }
        else
        {
            checkBoxBG.SetActive(true);
        }
        // The effects box follows the "OFF" string that toggleEFSound writes.
        if (!PlayerPrefEncryption.GetString("0000000x5").Equals("OFF"))
        {
            checkBoxEf.SetActive(false);
        }
        else
        {
            checkBoxEf.SetActive(true);
        }
        // Only 0 and 1 change the sprites; any other value keeps the sprites already set in the
        // scene.
        if (PlayerPrefs.GetInt("0000000x33") == 0)
        {
            On.spriteName = "vie";
            Off.spriteName = "eng";
        }

        else if (PlayerPrefs.GetInt("0000000x33") == 1)
        {
            On.spriteName = "eng";
            Off.spriteName = "vie";
        }


    }
	public void toggleBGSound()
	{
        checkBoxBG.SetActive(!checkBoxBG.activeSelf);
        // The checkbox flips first; the int then alternates between 0 and 1, and any other value
        // stays unchanged.
        if (PlayerPrefs.GetInt("0000000x5") == 0)
        {
            PlayerPrefs.SetInt("0000000x5",1);
        }
        else if (PlayerPrefs.GetInt("0000000x5") == 1) {
            PlayerPrefs.SetInt("0000000x5",0);
        }
    }

	public void toggleEFSound()
	{
        checkBoxEf.SetActive(!checkBoxEf.activeSelf);

        // An empty string, as before any save, counts as on, so the first toggle writes "OFF".
        if (PlayerPrefEncryption.GetString("0000000x5").Equals("ON") ||
            PlayerPrefEncryption.GetString("0000000x5").Equals(string.Empty))
        {
            PlayerPrefEncryption.SetString("0000000x5", "OFF");
        }
        else if (PlayerPrefEncryption.GetString("0000000x5").Equals("OFF"))
        {
            PlayerPrefEncryption.SetString("0000000x5", "ON");
        }
    }
	

    public void toggleLanguage()
    {
        if (PlayerPrefs.GetInt("0000000x33") == 0)
        {
            On.spriteName = "eng";
            Off.spriteName = "vie";
            PlayerPrefs.SetInt("0000000x33", 1);
        }
        else if (PlayerPrefs.GetInt("0000000x33") == 1)
        {
            On.spriteName = "vie";
            Off.spriteName = "eng";
            PlayerPrefs.SetInt("0000000x33", 0);
        }

        // FindObjectsOfType returns only active components, so inactive SetupLanguae instances
        // refresh later in their own OnEnable.
        SetupLanguae[] ls = FindObjectsOfType<SetupLanguae>();
        for (int i = 0; i < ls.Length; i++)
        {
            ls[i].setLabel();
        }
    }
    
}
