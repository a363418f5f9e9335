using UnityEngine;

public class DisplayRankScene : MonoBehaviour {

	[SerializeField] UILabel _ScoreLable;
	[SerializeField] UILabel _rankLable;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Rank comes first in the parameters, though the score label is set first.
	/// </summary>
	public void DisplayRank(string rank, string score){
		_ScoreLable.text = score;
		_rankLable.text = rank;
	}
}
