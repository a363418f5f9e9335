/*
 * Runs a first-launch guided tutorial that walks the player through buying a car, upgrading speed,
 * buying a paint and claiming a task reward. Start fills a list of 16 text entries and, if the
 * finish flag in PlayerPrefs is unset, launches the startTut coroutine. The coroutine waits for
 * curStep to reach each value in turn; onOk is what increments it. At each stage it reorders
 * UIPanel depths, shows or hides objects and moves a pointer finger. Finishing the coroutine or
 * calling skip sets the saved finish flag, clears tuting and hands control back to the
 * BotController.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class NewTutorial : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so it refers to the most recently awakened instance.
	/// </summary>
	public static NewTutorial ins;

	/// <summary>
	/// Each entry holds title, des and desvn keys, indexed by curStep from 0 to 15.
	/// </summary>
	private List<Dictionary<string, string>> tut = new List<Dictionary<string, string>>();
	[SerializeField]
	private UILabel title;
	[SerializeField]
	private UILabel description;
	/// <summary>
	/// Advanced only by onOk in this class; startTut polls it to move between stages.
	/// </summary>
	public int curStep = 0;
	public GameObject tutPanel;
	public GameObject letGo;


	public GameObject skipBtn;
	public UIPanel topPanel;
	public UIPanel firstCar;
	public UIPanel buyBtn;
	public GameObject cfBuy_Cancel;
	public UIPanel upSpeed;
	public UISprite cfFade;
	public UISprite okFade;

	public GameObject updatePower;
	public GameObject updateBrake;
	public UISprite upgardeFade;


	public UIPanel missionTab;
	public UIPanel colorTab;
	public UIPanel taskBot;
	public GameObject scrollView;
	public GameObject firstTask;

	public UIPanel back;

	public CarData carData;
	/// <summary>
	/// True from Awake until the tutorial ends, is skipped, or Start finds it already finished.
	/// </summary>
	public bool tuting;

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install counts as unfinished.
	/// </summary>
	private const string SAVEFINISH = "FINISHTUT";
	public GameObject[] fingerPos;
	/// <summary>
	/// Setting tuting here, before any Start runs, means other components that read it early see
	/// true.
	/// </summary>
	void Awake() {
		tuting = true;
		ins = this;
	}
	// Use this for initialization
	void Start () {
		//-------------------newbie stuff
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Well come to Fast Race. I will gift you a litle money for start. You can use them for buy your first car now."},
			{"desvn", "Chào mừng đến với Fast Race. Tôi sẽ tặng bạn một ít tiền, bạn có thể dùng chúng để mua cho mình chiếc xe đầu tiên."}});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "To unlock car, click to buy !"},
			{"desvn", "Để mở khóa, bấm vào MUA "}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "You have enought gold. Click OK now !"},
			{"desvn", "Bạn có đủ tiền, bấm chấp nhận để tiếp tục !"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Congratulation! You have your first car !"},
			{"desvn", "Xin chúc mừng! Bạn đã có chiếc xe đầu tiên!"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Now you already have a car. You can update speed now !"},
			{"desvn", "Bạn đã có xe, bạn có thể nâng cấp tốc độ ngay bây giờ !"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Congratulation! Your car get extra speed !"},
			{"desvn", "Xin chúc mừng! Xe của bạn đã có tốc độ mới!"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Every day, we will give you some task... !"},
			{"desvn", "Mỗi ngày, bạn sẽ có vài công việc !"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "To complete this task. You must buy a paint. Back to go to paint shop"},
			{"desvn", "Để hoàn thành. Bạn phải mua một màu sơn. Trở lại để vào cửa hàng màu sơn"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Click to paint tap to go to paint shop"},
			{"desvn", "Bấm nút màu sơn để tới cửa hàng màu sơn"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Now, you have enought gold. Let's buy this paint"},
			{"desvn", "Bạn có đủ tiền. Hãy mua màu sơn này"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Do not wait. Ok now !"},
			{"desvn", "Đừng do dự. Hãy mua ngay"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Got your paint"},
			{"desvn", "Nhận màu sơn của bạn"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Now, you already buy a paint. Have a red point in task tab. It mean have a new complete task."},
			{"desvn", "Giờ bạn đã mua một màu sơn. Điểm màu đỏ nghĩa là bạn có một công việc đã hoàn thành"}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "Congratulation! You have compele this task, get your reward now."},
			{"desvn", "Xin chúc mừng! Bạn đã hoàn thành công việc này, nhận thưởng ngay."}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", ""},
			{"desvn", ""}
		});
		tut.Add (new Dictionary<string, string>() {
			{"title", "BUY NEW CAR"},
			{"des", "NOW, YOU ARE READY FOR RACE !"},
			{"desvn", "BẠN ĐÃ SẴN SÀNG ĐỂ ĐUA NGAY BÂY GIỜ !"}
		});
		// On the first run, key 0000000x34 is set to 1500, the top UI is refreshed, CARHAVE is
		// emptied, and the tutorial begins. Otherwise this object hides itself.
		if (PlayerPrefs.GetInt (SAVEFINISH) == 0) {
			PlayerPrefs.SetInt ("0000000x34", 1500);
			TopUIManager.ins.setLabel ();
			PlayerPrefs.SetString ("CARHAVE", string.Empty);
			tuting = true;
			StartCoroutine (startTut ());
		} else {
			tuting = false;
			gameObject.SetActive (false);
		}

	}

	/// <summary>
	/// Picks the desvn text when key 0000000x33 is 0 and des otherwise. curStep must stay below 16,
	/// or the list index throws.
	/// </summary>
	void setLabel() {
		description.gameObject.GetComponent<TypewriterEffect> ().charsPerSecond = 60;
		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			description.text = tut [curStep] ["desvn"];	
		} else {
			description.text = tut [curStep] ["des"];	
		}

	}

	/// <summary>
	/// Activates only fingerPos[index] and deactivates the rest; null slots are skipped. A negative
	/// index, or one past the array, hides them all. For example, index 2 with five entries leaves
	/// only fingerPos[2] active.
	/// </summary>
	void setFingerPos(int index) {
		for (int i = 0; i < fingerPos.Length; i++) {
			if (fingerPos [i] != null) {
				if (index >= 0) {
					if (i == index) {
						fingerPos [i].SetActive (true);
					} else {
						fingerPos [i].SetActive (false);
					}
				} else {
					fingerPos [i].SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Each WaitUntil checks for exact equality every frame. Because onOk adds one at a time, the
	/// stages run strictly in order 1 through 16.
	/// </summary>
	IEnumerator startTut() {
		// With NGUI, a higher panel depth draws on top, so the panels being taught are raised
		// above the tutorial overlay.
		topPanel.depth = 4;
		setLabel ();

		yield return new WaitUntil (() => curStep == 1);

		letGo.SetActive (false);
		// The skip button is hidden once step 1 is reached and is not shown again here.
		skipBtn.SetActive (false);
		setLabel ();
		buyBtn.depth = 4;
		setFingerPos (0);
		yield return new WaitUntil (() => curStep == 2);
		setLabel ();
		setFingerPos (1);
		// Removing the UIButton makes the buy button stop responding. The confirm dialog stays
		// hidden until step 3 brings it back.
		Destroy (buyBtn.gameObject.GetComponent<UIButton> ());
		buyBtn.gameObject.SetActive (false);
		cfBuy_Cancel.SetActive (false);
		cfFade.enabled = false;


		yield return new WaitUntil (() => curStep == 3);
		setFingerPos (2);
		setLabel ();
		cfBuy_Cancel.SetActive (true);
		cfFade.enabled = true;
		okFade.enabled = false;
		yield return new WaitUntil (() => curStep == 4);
		setFingerPos (3);
		okFade.enabled = true;
		setLabel ();
		firstCar.depth = 0;
		upSpeed.depth = 4;
		updatePower.SetActive (false);
		updateBrake.SetActive (false);
		yield return new WaitUntil (() => curStep == 5);
		setFingerPos (4);

		setLabel ();
		upSpeed.depth = 0;
		updatePower.SetActive (true);
		updateBrake.SetActive (true);
		upgardeFade.enabled = false;

		yield return new WaitUntil (() => curStep == 6);
		setFingerPos (5);

		setLabel ();
		tutPanel.transform.localPosition = new Vector3 (0f, -100f, 0f);
		missionTab.depth = 5;
		firstTask.GetComponent<UIPanel> ().depth = 5;
		// Resets the top UI depth through TopUIManager so the mission tab and first task, raised
		// to 5, stand out.
		TopUIManager.ins.setDepth (0);
		yield return new WaitUntil (() => curStep == 7);

		// The scroll view is frozen so the highlighted first task stays under the finger.
		scrollView.GetComponent<UIScrollView> ().enabled = false;
		missionTab.depth = 0;
		firstTask.GetComponent<UIPanel> ().depth = 4;
		taskBot.depth = 3;
		setLabel ();
		setFingerPos (7);

		tutPanel.transform.localPosition = new Vector3 (0f, -100f, 0f);
		back.depth = 6;

		yield return new WaitUntil (() => curStep == 8);


		setLabel ();
		setFingerPos (8);

		colorTab.depth = 5;
		back.depth = 4;
		yield return new WaitUntil (() => curStep == 9);

		setLabel ();
		colorTab.depth = 0;
		// Moves the text box lower so it does not cover the buy button raised to depth 5.
		tutPanel.transform.localPosition = new Vector3 (0f, -288.48f, 0f);
		buyBtn.depth = 5;
		setFingerPos (0);

		yield return new WaitUntil (() => curStep == 10);
		setLabel ();

		setFingerPos (1);
		Destroy (buyBtn.gameObject.GetComponent<UIButton> ());
		buyBtn.gameObject.SetActive (false);
		cfBuy_Cancel.SetActive (false);
		cfFade.enabled = false;

		yield return new WaitUntil (() => curStep == 11);
		// Lowers this panel's own depth while the OK button is highlighted; step 13 raises it back
		// to 4.
		GetComponent<UIPanel>().depth = 3;
		setFingerPos (2);
		setLabel ();
		cfBuy_Cancel.SetActive (true);
		cfFade.enabled = true;
		okFade.enabled = false;

		yield return new WaitUntil (() => curStep == 12);
		setFingerPos (5);

		setLabel ();
		tutPanel.transform.localPosition = new Vector3 (0f, -100f, 0f);
		missionTab.depth = 5;

		yield return new WaitUntil (() => curStep == 13);
		firstTask.GetComponent<UIPanel> ().depth = 5;
		setLabel ();
		tutPanel.transform.localPosition = new Vector3 (0f, -288.48f, 0f);
		GetComponent<UIPanel>().depth = 4;
		setFingerPos (9);

		yield return new WaitUntil (() => curStep == 14);
		firstTask.GetComponent<UIPanel> ().depth = 3;
		yield return new WaitUntil (() => curStep == 15);


		setLabel ();
		upgardeFade.enabled = true;
		letGo.SetActive (true);

		yield return new WaitUntil (() => curStep == 16);

		// Restores the scroll view and the mission tab depth that earlier stages changed.
		scrollView.GetComponent<UIScrollView> ().enabled = true;
		missionTab.depth = 0;
		setFingerPos (-1);

		// Deactivating the object stops the coroutine only at its next yield. No yield follows, so
		// the cleanup below still runs.
		gameObject.SetActive (false);
		// Saves completion, resets key 0000000x34 to 0 and refreshes the top label. It then
		// removes the extra UIPanel components from the buy button and the first car.
		PlayerPrefs.SetInt (SAVEFINISH, 1);
		PlayerPrefs.SetInt ("0000000x34", 0);
		TopUIManager.ins.setLabel ();
		TopUIManager.ins.setDepth (0);
		Destroy (buyBtn.gameObject.GetComponent<UIPanel> ());
		Destroy (firstCar.gameObject.GetComponent<UIPanel> ());
		taskBot.depth = 4;
		checkToShowOffer ();
		tuting = false;
		bc.onBackToNormal ();


	}

	/// <summary>
	/// Replaces the TypewriterEffect on the description, then increments curStep. The coroutine's
	/// pending WaitUntil picks up the new value on a later frame.
	/// </summary>
	public void onOk() {
		Destroy (description.gameObject.GetComponent<TypewriterEffect> ());
		description.gameObject.AddComponent<TypewriterEffect> ();
		description.gameObject.GetComponent<TypewriterEffect> ().charsPerSecond = 60;
		curStep += 1;
	}

	/// <summary>
	/// Ends the tutorial early. It grants car 0 with paint 0, 0 through carData, selects that car
	/// and applies the same panel and depth cleanup as the normal finish. Deactivating the object
	/// also halts startTut.
	/// </summary>
	public void skip() {
		gameObject.SetActive (false);
		PlayerPrefs.SetInt (SAVEFINISH, 1);
		carData.addCar (0);
		carData.GetComponent<PaintData>().savePaint(0, 0);
		carData.setUI ();
		carData.onChangeCar (0);
		Destroy (buyBtn.gameObject.GetComponent<UIPanel> ());
		Destroy (firstCar.gameObject.GetComponent<UIPanel> ());
		TopUIManager.ins.setDepth (0);
		tuting = false;
		bc.onBackToNormal ();
		GUI_Menu.GUI.setUpgradeBtn ();
	}

	public GameObject offerAds;
	public BotController bc;

	/// <summary>
	/// Shows offerAds only when key 000000x77 is 0 and Unity Ads reports the rewardedVideo
	/// placement ready. Otherwise it does nothing.
	/// </summary>
	void checkToShowOffer () {
		if (PlayerPrefs.GetInt ("000000x77") == 0) {
			
			if (Advertisement.IsReady ("rewardedVideo")) {
				offerAds.SetActive (true);
			}
		}
	}
}
