// Stand-ins for outside services: Unity Ads (an ad service), Game Center achievements, the
// Bonjour lookup plug-in, and the app store that Purchaser buys through (billing, always unpaid
// unless a test's own call says otherwise).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	/// <summary>Plays an ad at once and reports it Finished on a later frame, never inside Show.</summary>
	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		private static bool isShowing;
		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
		public static bool IsReady() { return isInitialized && !isShowing; }
		public static bool IsReady(string placementId) { return IsReady(); }
		public static void Show(string placementId, ShowOptions showOptions)
		{
			isShowing = true;
			GameObject ad = new GameObject("Advertisement " + placementId);
			Object.DontDestroyOnLoad(ad);
			ad.AddComponent<AdPlayer>().options = showOptions;
		}

		class AdPlayer : MonoBehaviour
		{
			public ShowOptions options;
			void Update()
			{
				isShowing = false;
				Destroy(gameObject);
				options?.resultCallback?.Invoke(ShowResult.Finished);
			}
		}
	}
}

/// <summary>Game Center achievements: records each submission.</summary>
public class GameCenterManager
{
	public static readonly List<KeyValuePair<string, float>> Submitted = new List<KeyValuePair<string, float>>();
	public static void SubmitAchievement(float percent, string achievementId)
	{
		Submitted.Add(new KeyValuePair<string, float>(achievementId, percent));
	}
}

/// <summary>The Bonjour lookup plug-in: this machine has no service to find.</summary>
public class Bonjour
{
	public static string GetLookupStatus() { return "Lookup: no service found"; }
}

namespace Store
{
	/// <summary>The app store that purchases go through: a purchase ends unpaid.</summary>
	public static class AppStore
	{
		static bool payNext;

		/// <summary>For a test's own use only: the next purchase is paid.</summary>
		public static void PayNextPurchaseForTest() { payNext = true; }

		public static void Purchase(string productId, Action<string, bool> onResult)
		{
			bool paid = payNext;
			payNext = false;
			onResult(productId, paid);
		}
	}
}
