using UnityEngine;

/// <summary>
/// The race's 2D buttons: the nitro button, ready once the nitro bar is full, and the pause
/// button.
/// </summary>
public class GamePlay2DManager : MonoBehaviour
{
	[SerializeField] private CarControl player;
	[SerializeField] private GameManager gameManager;
	[SerializeField] private GameObject pausePanel;
	// The button's collider, which CarControl turns on when the bar fills.
	[SerializeField] private BoxCollider nitroBtn;
	[SerializeField] private GameOverManager gameOverManager;
	[SerializeField] private rewardDialog rewardDialog;

	private const string saveNitroTut = "NITROTUTED";

	/// <summary>
	/// The nitro bar is full: the first time in a run the tip and the finger show for 5 seconds.
	/// </summary>
	public void OnNitroBtn()
	{
		nitroBtn.enabled = true;
		if (PlayerPrefs.GetInt(saveNitroTut) == 0)
		{
			PlayerPrefs.SetInt(saveNitroTut, 1);
			player.nitroTut.SetActive(true);
			player.fingerNitro.SetActive(true);
			player.StartCoroutine("callDisableNitroTut");
		}
	}

	/// <summary>
	/// Spends the full bar on 8 seconds of nitro.
	/// </summary>
	void OnClickNitro()
	{
		if (!nitroBtn.enabled || player.isUseSpeedItem || gameManager.gameState != GameState.PLAY)
			return;
		nitroBtn.enabled = false;
		player.nitroTut.SetActive(false);
		player.fingerNitro.SetActive(false);
		player.TimeCountNitro = 8;
		player.isUseSpeedItem = true;
		player.StartCoroutine(player.WaitEndSpeedUpEffect());
	}

	/// <summary>
	/// Refused while the game-over panel or the mission reward dialog is up; a timed mission that
	/// ran out shows neither, so its player leaves through the pause menu.
	/// </summary>
	void OnClickPause()
	{
		if (gameOverManager._GameOverScene.activeSelf || rewardDialog.gameObject.activeSelf)
			return;
		pausePanel.SetActive(true);
		Time.timeScale = 0;
	}
}
