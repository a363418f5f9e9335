/// <summary>
/// The three race phases held in GameManager.gameState, starting at WAITING.
/// </summary>
public enum GameState
{
	WAITING,
	PLAY,
	GAMEOVER
}
