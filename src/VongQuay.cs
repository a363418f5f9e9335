/*
 * Runs a spin wheel that is unlocked by a rewarded ad. onAdsFinish sets a random speed and
 * deceleration, and Update turns and slows the wheel, then snaps it to a 60-degree boundary and
 * pays gold for that sector. getItemOnclick closes the popup and saves a ten-minute cooldown in
 * PlayerPrefs, which OnEnable and countDown read to set canSpin. getPaint, getCar and isSloted
 * pick a car and a paint not yet owned or held in a slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class VongQuay : MonoBehaviour {
	[SerializeField]
	private CarData carData;
	[SerializeField]
	private PaintData paintData;
	public float speed;
	/// <summary>
	/// Speed lost per frame: 0.05 to 0.2 from Start, and 4 to 6 after onAdsFinish.
	/// </summary>
	private float RandomEnd;
	/// <summary>
	/// -1 means no stop angle has been chosen; Update picks one once speed drops to 50 or below.
	/// </summary>
	private float target;
	
	private DateTime lastSpin;
	private DateTime nextSpin;
	
	private bool canSpin;
	
	public UILabel timerLabel;
	public GameObject fade;
	public GameObject popupGetItem;
	public GameObject comeBackSoon;
	
	private string[] paints;
	
	/// <summary>
	/// Each slot holds a car id and a paint id, with -1 meaning empty; getCar and isSloted count
	/// filled slots as taken.
	/// </summary>
	public Dictionary<string,int> slotPaint1;
	public Dictionary<string,int> slotPaint2;
	public Dictionary<string,int> slotPaint3;
	
	[SerializeField]
	private UILabel gold1;
	[SerializeField]
	private UILabel gold2;
	[SerializeField]
	private UILabel gold3;
	
	[SerializeField]
	private UILabel gold4;
	[SerializeField]
	private UILabel gold5;
	[SerializeField]
	private UILabel gold6;
	
	private int slotG1;
	private int slotG2;
	private int slotG3;
	
	[SerializeField]
	private GameObject goldGift;
	[SerializeField]
	private GameObject paintGift;
	
	private int idStopGift;
	[SerializeField]
	private GameObject spinBtn;
	[SerializeField]
	private ButtonVongQuay btnVQ;

	private string typeStopGift;


	public VongQuay(){
		target=-1;

		paints=new string[]{"trang","coban","den","do","hong","lam","nau","tim","cam","vang","xam","xanh-la"};
		slotPaint1=new Dictionary<string, int>(){
			{"car",-1}
			,{"paint",-1}
		};

		slotPaint2=new Dictionary<string, int>(){
			{"car",-1}
			,{"paint",-1}
		};
		
		slotPaint3=new Dictionary<string, int>(){
			{"car",-1}
			,{"paint",-1}
		};

		
		slotG1=-1;
		slotG2=-1;
		slotG3=-1;

	}

	void OnEnable()
	{
		// An empty stored string means no cooldown was saved, so spinning is allowed at once.
		if (PlayerPrefs.GetString ("nextSpin").Equals (string.Empty)) {
			canSpin=true;
			timerLabel.enabled=false;
			fade.SetActive(false);
		}else{
			// Parsed with the invariant culture, the one used when saving, so a change of the
			// device language between sessions reads it the same.
			nextSpin=DateTime.Parse(PlayerPrefs.GetString("nextSpin"), System.Globalization.CultureInfo.InvariantCulture);
			Debug.Log(nextSpin);
			if(DateTime.Now<nextSpin){
				canSpin=false;
				fade.SetActive(true);
				timerLabel.enabled=true;
				// Repeats every second until OnDisable cancels it.
				InvokeRepeating("countDown", 0F, 1F);
			}else{
				canSpin=true;
				timerLabel.enabled=false;
				fade.SetActive(false);
			}
		}

		gold1.text = "50";
		gold2.text = "60";
		gold3.text = "70";
		gold4.text = "80";
		gold5.text = "90";
		gold6.text = "100";

		// The spin button appears only when the wheel is off cooldown and an ad is ready.
		if (canSpin && UnityEngine.Advertisements.Advertisement.IsReady()) {
			spinBtn.SetActive (true);
		} else {
			spinBtn.SetActive (false);
		}
	}

	void OnDisable()
	{
		CancelInvoke ("countDown");
		popupGetItem.SetActive (false);
		TopUIManager.ins.setDepth (0);
	}
	void countDown(){
		if (nextSpin >= DateTime.Now) {
			// 125 seconds left gives 2 minutes and 5 seconds, shown as "2:05".
			int secsLeft=Mathf.RoundToInt((float)(nextSpin - DateTime.Now).TotalSeconds);
			int minuteLeft=(secsLeft/60);
			int secondes=(secsLeft-(minuteLeft*60));


			string s;
			
				s = "" + minuteLeft + ":" + (secondes>9?""+secondes:"0"+secondes);

			timerLabel.text = s;
		} else {
			// Once the time has passed, spinning is allowed again and the timer and fade are
			// hidden.
			canSpin=true;
			timerLabel.enabled=false;
			fade.SetActive(false);
		}
	}
	void Start () {
		RandomEnd = UnityEngine.Random.Range (0.05f,0.2f);
	}
	
	public void spin(){
		if (canSpin) {
			spinBtn.SetActive (false);
			UnityAdsExample.UnityAds.ShowRewardedAd();
			UnityAdsExample.UnityAds.idReward = 88;
		}
	}
	
	public void onAdsFinish(){
		canSpin = false;
		target = -1;
		speed = UnityEngine.Random.Range (500,600);
		RandomEnd = UnityEngine.Random.Range (4f,6f);
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.A)) {
			spin();
		}
		// Above 50 the wheel turns speed degrees per second and loses RandomEnd each frame; speed
		// 550 losing 5 per frame reaches 50 after 100 frames.
		if (speed > 50) {
			transform.Rotate (new Vector3 (0, 0, 1) * speed * Time.deltaTime);
			speed -= RandomEnd;
		}
		else if (speed > 0) {
			if(target==-1){
				target = caculateNearAngle();
			}


			
			// Vector3.MoveTowards limits the move to one degree per frame toward the target.
			transform.eulerAngles = Vector3.MoveTowards (transform.eulerAngles, new Vector3 (0, 0, target), 1);
			
			Vector3 a = transform.eulerAngles;
			
			// Within 0.01 degree the wheel counts as stopped; setting speed to 0 ends both
			// branches, so the reward is paid once.
			if (Mathf.Abs (a.z - target) < 0.01f) {
				fade.SetActive (true);
				comeBackSoon.SetActive(false);
				speed=0;
				popupGetItem.SetActive(true);
				caculateStopGift(target);
			}
		}
	}


	/// <summary>
	/// Maps the stop angle to one of six 60-degree sectors. caculateNearAngle returns 60 to 300 or
	/// 359, and 359 falls in sector 1.
	/// </summary>
	private void caculateStopGift(float angle){
		if (angle == 0  ||angle == -1|| angle == 359 || angle == 1 || angle == -359) {
				idStopGift = 1;
				typeStopGift="gold";
				onStopInGold(1);
		}else if (angle == 60  || angle == -300) {
				idStopGift = 2;
				typeStopGift="gold";
				onStopInGold(2);
		}else if (angle == 120 || angle == -240) {
				idStopGift = 3;
				typeStopGift="gold";
				onStopInGold(3);
		}else if (angle == 180|| angle == -180) {
				idStopGift = 4;
				
				typeStopGift="gold";
				onStopInGold(4);
		}else if (angle == 240 || angle == -120) {
				idStopGift = 5;
				
				typeStopGift="gold";
				onStopInGold(5);
		}else if (angle == 300  || angle == -60) {
				idStopGift = 6;
				
				typeStopGift="gold";
				onStopInGold(6);
		}
	}
	public void spinOnclick(){
		spin ();
	}
	public void getItemOnclick(){
		comeBackSoon.SetActive(true);
		timerLabel.enabled=true;
		popupGetItem.SetActive (false);
		lastSpin = DateTime.Now;
		nextSpin = lastSpin.AddMinutes (10);
		
		// Saved as invariant-culture text so that OnEnable can parse it back.
		PlayerPrefs.SetString ("nextSpin", nextSpin.ToString (System.Globalization.CultureInfo.InvariantCulture) );

		InvokeRepeating("countDown", 0F, 1F);
		btnVQ.callCountDown ();

		if (typeStopGift.Equals ("paint")) {
			if(idStopGift==1){
				paintData.savePaint(slotPaint1["car"],slotPaint1["paint"]);
			}
			if(idStopGift==2){
				paintData.savePaint(slotPaint2["car"],slotPaint2["paint"]);
			}
			if(idStopGift==3){
				paintData.savePaint(slotPaint3["car"],slotPaint3["paint"]);
			}

		}
		
		TopUIManager.ins.setDepth (0);
	}
	private float caculateNearAngle(){
		float resultRS = 0;
		// With z at 130, casNumber is 2 and the target is 180, the next boundary ahead; z of 300
		// or more gives 5 and a target of 359.
		int casNumber = (int)((Mathf.Abs (transform.eulerAngles.z)/60));
		
		
		
		
		if (casNumber < 5) {
			resultRS = (casNumber + 1) * 60;
			
		}else{
			resultRS = (359);
		}
		return resultRS;
	}





	/// <summary>
	/// Takes the car from getCar, then the lowest paint index that car lacks and that no slot
	/// holds; the paint stays -1 if there is none.
	/// </summary>
	public Dictionary<string,int> getPaint(){
		Dictionary<string,int> paint= new Dictionary<string,int> (){
			{"car",-1}
			,{"paint",-1}
		};
		int carId;
		carId=getCar ();
		paint ["car"] = carId;
		List<int> paintOfCar = paintData.getPaint (carId);
		for (int i = 0; i < paintData.paints.Length; i++) {
			if(!paintOfCar.Contains(i)&&!isSloted(carId,i)){
				paint["paint"]=i;
				break;
			}
		}
		return paint;
	}
	/// <summary>
	/// Counts each car's owned paints plus the slots that name it, and returns the first car with
	/// fewer than paints.Length, or -1 if every car is full.
	/// </summary>
	public int getCar(){
		
		int carId = -1;
		for (int i = 0; i < carData.cars.Length; i++) {

			int paintCarOwn = paintData.getPaint (i).Count;
			if(slotPaint1["car"]==i){
				paintCarOwn++;
			}
			if(slotPaint2["car"]==i){
				paintCarOwn++;
			}
			if(slotPaint3["car"]==i){
				paintCarOwn++;
			}
			if(paintCarOwn<paintData.paints.Length){
				carId=i;
				break;
			}

		}
			return carId;
	}
	
	private bool isSloted(int c,int p){
		if (slotPaint1 ["car"]==c&&slotPaint1 ["paint"]==p) {
			return true;
		}

		if (slotPaint2 ["car"]==c&&slotPaint2 ["paint"]==p) {
			return true;
		}

		if (slotPaint3 ["car"]==c&&slotPaint3 ["paint"]==p) {
			return true;
		}

		return false;
	}
	private void onStopInGold(int id){
		goldGift.SetActive (true);
		paintGift.SetActive (false);

		int result = 0;
		// Sectors 1 to 6 pay 50 to 100 gold in steps of 10, matching the labels set in OnEnable;
		// setB adds the amount to the stored total.
		if (id == 1) {
			result = 50;
		}
		if (id == 2) {
			result = 60;
		}
		if (id == 3) {
			result = 70;
		}
		if (id == 4) {
			result = 80;
		}
		if (id == 5) {
			result = 90;
		}
		if (id == 6) {
			result = 100;
		}
		goldGift.GetComponentInChildren<UILabel>().text= result.ToString ();
		TopUIManager.ins.setB (result);
		
		
		popupGetItem.SetActive(true);
	}
	private void onStopInPaint(int id){
		goldGift.SetActive (false);
		paintGift.SetActive (true);
		int paintId = -1;
		if (id == 1) {
			paintId=slotPaint1["paint"];		
		}
		if (id == 2) {
			paintId=slotPaint2["paint"];
		}
		if (id == 3) {
			paintId=slotPaint3["paint"];
		}
		// paints has 12 names, so paintId must be between 0 and 11.
		paintGift.GetComponent<UISprite>().spriteName= paints[paintId];
		popupGetItem.SetActive(true);
	}
}
