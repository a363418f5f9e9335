using UnityEngine;

/// <summary>
/// Ranking manager.
/// </summary>
public class RankingManager : MonoBehaviour {

	/// <summary>
	/// Ranking menu controller: builds one RankPre row for each saved score entry under
	/// _AnchorRank.
	/// </summary>
	[SerializeField]
	private GameObject _TitleScene;//Title scene

	[SerializeField]
	private GameObject _RankingScene;//Ranking Scene
	[SerializeField]
	private SoundButton _SoundButton;//Sound button click

	[SerializeField]
	private GameObject _AnchorRank;//Anchor rank

	[SerializeField]
	private UILabel _LBBack;
	[SerializeField]
	private UILabel _LBTextScore;
	[SerializeField]
	private UILabel _LBScore;
	[SerializeField]
	private UILabel _LBNum;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// A stored value of 0, or none saved, selects Vietnamese labels.
		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			_LBBack.text = "trở về";
			_LBNum.text = "xếp hạng";
			_LBScore.text = "điểm";
			_LBTextScore.text = "điểm";
		}else {
			_LBBack.text = "back";
			_LBNum.text = "rank";
			_LBScore.text = "score";
			_LBTextScore.text = "score";
		}
		int num = 0;
		/// get and display rank
		JSONObject scoreRank = new JSONObject(PlayerPrefs.GetString("000000x15"), false);
		foreach (JSONObject _item in scoreRank.list) {
			num ++;
			GameObject RankPre = Instantiate(Resources.Load("RankPre")) as GameObject;
			RankPre.transform.parent = _AnchorRank.transform;
			RankPre.name = "rank_"+num;
			// Rows are spaced 41 units apart going down: row 1 is at y = -11, row 2 at y = -52.
			RankPre.transform.localPosition = new Vector3(0, 30+num*(-41), 0);
			// Copies the anchor's scale onto the row to stay consistent with its parent setup.
			RankPre.transform.localScale = _AnchorRank.transform.localScale;
			string nameRank = _item [0].str;
			float score = _item [1].n;
			RankPre.GetComponent<DisplayRankScene>().DisplayRank(nameRank, score.ToString());
		}
	}

	/// <summary>
	/// Update this instance.
	/// Called on frame
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Called when [click button back].
	/// Back to title game
	/// </summary>
	private void OnClickBtnBack() {
		_SoundButton.SoundClickButton ();
		_TitleScene.SetActive (true);
		_RankingScene.SetActive (false);
	}
}
/*
*list function of ranking manager scene
*BtnRankBack
*/
