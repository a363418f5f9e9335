/*
 * Displays one mission row. `index` and `type` pick a Mission from MissionsManager's daily or main
 * list. `init` shows one of four states: finished or rewarded rows are destroyed and the manager
 * repositions the rest; a done but unrewarded stage shows the reward button; an accepted stage in
 * progress shows its count; an unaccepted mission shows the accept button. The button handlers
 * advance an active tutorial step and then forward to MissionsManager. `callGoOut` slides the row
 * out to x -900, then either destroys it or advances the mission and slides it back in from 900.
 */
using UnityEngine;

public class MissionUI : MonoBehaviour {

	[SerializeField]private int index;
	public TypeMission type;
	[SerializeField]private UILabel  missionTitle;
	[SerializeField]private GameObject acceptMissionBtn;
	[SerializeField]private GameObject getRewardBtn; 
	[SerializeField] private UILabel progressLabel;
	[SerializeField]private GameObject doneIcon;
	[SerializeField]private UISprite banner;
	[SerializeField]private UILabel bonusLabel;
    [SerializeField]private GameObject notDone;
    [SerializeField]private UIGrid container;
	[SerializeField]private UILabel point;
	private Mission myMission = new Mission();


	void OnEnable () {
        init();
	}

    public void init()
    {
        if (type == TypeMission.Daily)
            myMission = MissionsManager.ins.DAILYMISSION[index];
        else
            myMission = MissionsManager.ins.MAINMISSION[index];
		
        // A stored value of 0 selects the `Namevn` text and its bonus prefix, and any other value
        // selects `Name` and "Bonus".
        if (PlayerPrefs.GetInt("0000000x33") == 0) {
			missionTitle.text = myMission.getCurNameVN ();
			bonusLabel.text = "Thưởng " + myMission.getCurBonus ();
		} else {
			missionTitle.text = myMission.getCurName ();
			 bonusLabel.text = "Bonus " + myMission.getCurBonus ();
		}
		point.text = myMission.Point+"";
		if (!myMission.isOver ()) {
			if (myMission.Accepted) {
				if (myMission.IsDone) {
					if (!myMission.GetRewarded) {
						this.gameObject.name = "a";
						GetComponentInParent<UIGrid> ().enabled = true;
						banner.spriteName = "2";
						acceptMissionBtn.SetActive (false);
						doneIcon.SetActive (true);
						progressLabel.enabled = false;
						getRewardBtn.SetActive (true);
						notDone.SetActive (false);
					} else {
						// A rewarded stage that is not the last one is also removed here, and the
						// manager repositions the remaining rows.
						Destroy (this.gameObject);
						MissionsManager.ins.callUpdatePos ();
					}
				} else {
					getRewardBtn.SetActive (false);
					banner.spriteName = "1";
					acceptMissionBtn.SetActive (false);
					doneIcon.SetActive (false);
					progressLabel.enabled = true;
					// Shows the count against the current stage's target, for example "3/10".
					progressLabel.text = myMission.CurDone + "/" + myMission.MustDone [myMission.CurProgress];
					notDone.SetActive (true);
				}
			} else {
				progressLabel.enabled = false;
				doneIcon.SetActive (false);
				getRewardBtn.SetActive (false);
				acceptMissionBtn.SetActive (true);
				notDone.SetActive (false);
				banner.spriteName = "1";
			}
		}

		else{

			Destroy (this.gameObject);
			MissionsManager.ins.callUpdatePos ();
		}
    }

	public void acceptOnClick(){
        if (NewTutorial.ins != null)
        {
            if (NewTutorial.ins.tuting)
                NewTutorial.ins.onOk();
        }
		MissionsManager.ins.onAcceptMission (index,type);
        // Rebuilds the row so it reflects the accepted state.
        init();
	}

	public void getRewardOnClick(){
        if (NewTutorial.ins != null)
        {
            if (NewTutorial.ins.tuting)
                NewTutorial.ins.onOk();
        }
		// Only the button is hidden here. The row is not rebuilt after the reward.
		getRewardBtn.SetActive (false);
		MissionsManager.ins.onRewardAMission (index,type);
		MissionsManager.ins.checkNotifier ();
	}

	public void onDestroy(){
		Destroy (this.gameObject);
		MissionsManager.ins.callUpdatePos ();
	}

	public void goToOnClick(){
		
	}

	public void callGoOut()
	{ 
		// Repeats every `Time.deltaTime` seconds, using the frame time at the moment of the call.
		// Each step moves at most 100 units, so going from x 0 to -900 takes 9 steps.
		InvokeRepeating ("goOut",0f,Time.deltaTime);
	}
	private void goOut()
	{
		
		if (this.transform.localPosition.x != -900f) {
			// `MoveTowards` lands exactly on the target, so the inequality test eventually fails
			// and stops the repeat.
			this.transform.localPosition = Vector3.MoveTowards (this.transform.localPosition, new Vector3 (-900f,this.transform.localPosition.y,0), 100);
		} else {
			CancelInvoke ("goOut");
			if (myMission.isOver () ) {
				onDestroy();
			}
			else{
			// Advances the mission first so that `init` shows the new stage before the row slides
			// back in.
			MissionsManager.ins.nextMiss (index,type);
                    init();
				this.transform.localPosition = new Vector3 (900, this.transform.localPosition.y, 0);
				InvokeRepeating ("goIn",0f,Time.deltaTime);
		}
	}
	}
	private void goIn()
	{
		if (this.transform.localPosition.x != 0f) {
			this.transform.localPosition = Vector3.MoveTowards (this.transform.localPosition, new Vector3 (0,this.transform.localPosition.y,0), 100);
		} else {
			CancelInvoke ("goIn");
		}
	}
	public enum TypeMission{
		Daily,
		Main
	}
}
