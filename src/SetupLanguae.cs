/*
 * Fills a set of NGUI labels with text from one Lang dictionary, chosen by the inspector string
 * name, and uses the Vietnamese entries when the language int under 0000000x33 is 0. OnEnable
 * loads the dictionary once and fills the labels, and SettingWindow.toggleLanguage calls setLabel
 * again on every active instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetupLanguae : MonoBehaviour
{
	public string name;
	public UILabel[] labels;
	Dictionary<string,string> myLang;

	void OnEnable()
	{
		// The dictionary is cached, so changing name after the first enable does not reload it.
		if(myLang==null)
		{
			getLang ();
		}
		setLabel ();
	}

	void getLang ()
	{
		// A name with no matching case leaves myLang null, and setLabel then throws a
		// NullReferenceException.
		switch (name)
		{
			case "setting":
				myLang =Lang.setting;
				break;
			case "spin":
				myLang = Lang.spin;
				break;
			case "settingbtn":
				myLang = Lang.settingbtn;
				break;
			case "nextbtn":
				myLang = Lang.nextbtn;
				break;
			case "top":
				myLang = Lang.top;
				break;
			case "ChooseCar":
				myLang = Lang.ChoseCar;
				break;
			case "gift":
				myLang = Lang.gift;
				break;
			case "manthree":
				myLang = Lang.manthree;
				break;
			case "Man2":
				myLang = Lang.Man2;
				break;
			case "SaleWindow":
				myLang = Lang.SaleWindow;
				break;
			case "LevelUp":
				myLang = Lang.LevelUp;
				break;
			case "SpecialOffer":
				myLang = Lang.SpecialOffer;
				break;
			case "ProfileWindow":
				myLang = Lang.ProfileWindow;
				break;
			case "Mission":
				myLang = Lang.Mission;
				break;
			case "PartCar":
				myLang = Lang.PartCar;
				break;
            case "DailyGift":
                myLang = Lang.DailyGift;
                break;
        }
	
	}

	public void setLabel()
	{
		for (int i=0;i<labels.Length;i++)
		{
            
            if (labels[i] != null)
            {
				string childName = labels [i].gameObject.name;
                if (labels[i] != null)
                {
                    // Keys are the label's GameObject name, with "vn" appended for language 0: a
                    // label named title reads myLang["titlevn"]. A missing key throws
                    // KeyNotFoundException.
                    if (PlayerPrefs.GetInt("0000000x33") == 0)
                    {
                        labels[i].text = myLang[childName + "vn"];

                    }
                    else
                    {
                        labels[i].text = myLang[childName];
                    }
                }
            }
		}
	}
}
