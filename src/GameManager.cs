using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the race: it waits after the play button, then plays, then ends. At game over it shows the
/// game-over panel, enters the score into the saved high-score table and pays the run's coins.
/// </summary>
public class GameManager : MonoBehaviour
{
	public GameState gameState = GameState.WAITING;
	// Seconds between the play button and the start of play.
	public float waitDelay = 1f;
	[HideInInspector] public float waitTime;
	[HideInInspector] public float startTime;
	[HideInInspector] public float overTime;
	[HideInInspector] public float TimeGamePlay;
	[HideInInspector] public bool isMissionComplete;
	[HideInInspector] public int repairSaveCoin;

	[SerializeField] private CarControl player;
	[SerializeField] private GameOverManager gameOverManager;

	void Update()
	{
		// waitTime stays 0 until the play button stamps it.
		if (gameState == GameState.WAITING && waitTime > 0 && Time.time - waitTime >= waitDelay)
		{
			gameState = GameState.PLAY;
			startTime = Time.time;
			overTime = startTime;
		}
		if (gameState == GameState.PLAY)
		{
			overTime = Time.time;
			TimeGamePlay = overTime - startTime;
		}
	}

	public void showGameOver()
	{
		gameOverManager._GameOverScene.SetActive(true);
		int best = saveHighScore(player.score);
		gameOverManager._YourScore.text = player.score.ToString();
		gameOverManager._BestScore.text = best.ToString();
		gameOverManager._Coin.text = player.coin.ToString();
		gameOverManager._Point.text = player.score.ToString();
		gameOverManager._NearMiss.text = player.nearmiss.ToString();

		// A completed mission has already paid this run's coins; after a repair only the coins
		// collected since then are new.
		if (!isMissionComplete)
		{
			PlayerPrefs.SetInt("0000000x34", PlayerPrefs.GetInt("0000000x34") + player.coin - repairSaveCoin);
			repairSaveCoin = player.coin;
		}
	}

	/// <summary>
	/// Puts the score into the ten-row table, highest first, and returns the best score.
	/// </summary>
	private int saveHighScore(int score)
	{
		JSONObject table = new JSONObject(PlayerPrefs.GetString(Define.HIGH_SCORE, Define.DEFAULT_HIGH_SCORE));
		List<int> scores = new List<int>();
		foreach (JSONObject row in table.list)
		{
			scores.Add((int)row[1].n);
		}
		scores.Add(score);
		scores.Sort((a, b) => b.CompareTo(a));

		string[] ranks = {"1st", "2nd", "3rd", "4th", "5th", "6th", "7th", "8th", "9th", "10th"};
		List<string> rows = new List<string>();
		for (int i = 0; i < ranks.Length && i < scores.Count; i++)
		{
			rows.Add("\"" + (i + 1) + "\":[\"" + ranks[i] + "\"," + scores[i] + "]");
		}
		PlayerPrefs.SetString(Define.HIGH_SCORE, "{" + string.Join(",", rows.ToArray()) + "}");
		return scores[0];
	}
}
