/*
 * Refreshes the label once a second while enabled. Once the saved time is missing, unreadable or
 * already past, it hides the label and stops refreshing.
 */
using UnityEngine;
using System;

/// <summary>
/// The lucky-wheel button in the menu: it counts down to the saved "nextSpin" time.
/// </summary>
public class ButtonVongQuay : MonoBehaviour
{
	public UILabel timerLabel;

	void OnEnable()
	{
		callCountDown();
	}

	public void callCountDown()
	{
		CancelInvoke("countDown");
		InvokeRepeating("countDown", 0f, 1f);
	}

	void countDown()
	{
		string saved = PlayerPrefs.GetString("nextSpin");
		DateTime nextSpin;
		if (saved.Equals(string.Empty) || !DateTime.TryParse(saved, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out nextSpin) || nextSpin <= DateTime.Now)
		{
			timerLabel.enabled = false;
			CancelInvoke("countDown");
			return;
		}
		int secsLeft = Mathf.RoundToInt((float)(nextSpin - DateTime.Now).TotalSeconds);
		timerLabel.enabled = true;
		// For 125 seconds left this shows 2:05.
		timerLabel.text = (secsLeft / 60) + ":" + (secsLeft % 60).ToString("00");
	}
}
