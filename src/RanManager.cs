/*
 * Chooses between two ad unit identifiers per platform, with odds that depend on how long ago a
 * stored reference date was. initTimeManger, run by the constructor and so by the first
 * getInstance call, seeds that date from the class constants when any part of it is zero. Ran
 * turns the months elapsed since the stored year and month into a threshold from 4 to 7.
 * getIDAndroid and getIdIOS draw 0 to 9 and return unit A when the draw is at most that threshold,
 * so a threshold of t picks A with odds of (t+1) in 10.
 */
using UnityEngine;

public class RanManager {

	/// <summary>
	/// Created lazily by getInstance. The static ad-id methods never create it, so the date is
	/// seeded only if an instance was made first.
	/// </summary>
	private static RanManager ranManager;

	/// <summary>
	/// Seed date that initTimeManger writes when no complete date is stored.
	/// </summary>
	private const int YEARS = 2017;
	private const int MONTH = 1;
	private const int DAY = 16;


	public RanManager()
	{
		initTimeManger ();
	}


	public static RanManager getInstance ()
	{
		if (ranManager == null) {
			ranManager = new RanManager();
		}

		return ranManager;
	}

	/// <summary>
	/// Reads the stored date but never seeds it. It returns the threshold for the first branch that
	/// matches and draws its own random value where a branch has two outcomes.
	/// </summary>
	static int Ran ()
	{
		int years = PlayerPrefEncryption.GetInt (PreferenceConstant.YEARS, 0);
		int months = PlayerPrefEncryption.GetInt (PreferenceConstant.MONTH, 0);

		System.DateTime systemDateTime = System.DateTime.Now;

		int yearsNow = systemDateTime.Year;
		int monthNow = systemDateTime.Month;

		// In the same year, the offset of the current month from the stored one picks the branch.
		// For example, stored month 3 and current month 6 hit the months+3 branch, which returns 6
		// for draws 0 to 6 and 5 otherwise.
		if (years == yearsNow) {
			if (monthNow == months) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 7)
					return 6;
				return 6;
			} else if (monthNow == months + 1) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 7)
					return 7;
				return 5;
			} else if (monthNow == months + 2) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 7)
					return 6;
				return 5;
			} else if (monthNow == months + 3) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 6)
					return 6;
				return 5;
			} else if (monthNow == months + 4) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 6;
				return 5;

			} else if (monthNow == months + 5) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 6)
					return 6;
				return 5;

			} else if (monthNow == months + 6) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 7;
				return 5;

			} else if (monthNow == months + 7) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 6;
				return 5;

			} else if (monthNow == months + 8) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 5;
				return 5;

			} else if (monthNow == months + 9) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 6;
				return 5;

			} else if (monthNow == months + 10) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 6;
				return 5;

			} else if (monthNow == months + 11) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 4)
					return 5;
				return 4;

			} else if (monthNow == months + 12) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 6;
				return 5;

			}

		} else if (yearsNow == years + 1) {
			// In the year after the stored one, only the current calendar month matters, and the
			// threshold never goes above 6.
			if (monthNow == 1) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 6;
				return 5;
			} else if (monthNow == 2) {
				return 5;
			} else if (monthNow == 3) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 6;
				return 5;
			} else if (monthNow == 4) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 5;
				return 5;
			} else if (monthNow == 5) {
				return 5;
			} else if (monthNow == 6) {
				return 5;
				
			} else if (monthNow == 7) {
				int ranV = UnityEngine.Random.Range (0, 10);
				if (ranV <= 5)
					return 5;
				return 5;
				
			} else if (monthNow == 8) {
				return 5;
				
			} else if (monthNow == 9) {
				return 5;
				
			} else if (monthNow == 10) {
				return 5;
				
			} else if (monthNow == 11) {
				return 5;
				
			} else if (monthNow == 12) {
				return 4;
			}

		} else if (yearsNow >= years + 2) {
			// Two or more years later the threshold is fixed at 4, so unit A is picked half the
			// time.
			return 4;
		}
		
		// Reached when no branch returned, for example when the stored year is later than the
		// current one, or when the year matches but the current month is before the stored month
		// (stored 8, current 5).
		return 6;
	}


	/// <summary>
	/// A zero in any part counts as missing, and then all three parts are overwritten together, so
	/// a partly stored date is replaced whole.
	/// </summary>
	public void initTimeManger ()
	{
		int years = PlayerPrefEncryption.GetInt (PreferenceConstant.YEARS, 0);
		int months = PlayerPrefEncryption.GetInt (PreferenceConstant.MONTH, 0);
		int days = PlayerPrefEncryption.GetInt (PreferenceConstant.DAY, 0);


		if (years == 0 || months == 0 || days == 0) {
			PlayerPrefEncryption.SetInt (PreferenceConstant.YEARS, RanManager.YEARS);
			PlayerPrefEncryption.SetInt (PreferenceConstant.MONTH, RanManager.MONTH);
			PlayerPrefEncryption.SetInt (PreferenceConstant.DAY, RanManager.DAY);
		}
	}

	/// <summary>
	/// Random.Range(0, 10) yields 0 to 9. With a threshold of 6, draws 0 to 6 pick A, which is 7
	/// times in 10.
	/// </summary>
	public static string getIDAndroid ()
	{
		int ranv = UnityEngine.Random.Range (0, 10);
		if (ranv <= Ran ()) {
			return "ADMOB_ANDROID_AD_UNIT_ID_A";


		}
		return "ADMOB_ANDROID_AD_UNIT_ID_B";
	}

	/// <summary>
	/// Uses the same rule as getIDAndroid, with the iOS identifiers.
	/// </summary>
	public static string getIdIOS ()
	{

		int ranv = UnityEngine.Random.Range (0, 10);
		if (ranv <= Ran ()) {
			return "ADMOB_IOS_AD_UNIT_ID_A";
			
		}
		return "ADMOB_IOS_AD_UNIT_ID_B";


	}


}
