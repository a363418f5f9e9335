using UnityEngine;

/// <summary>
/// The menu's bottom bar. Its buttons are held while the tutorial runs, and onBackToNormal gives
/// them back when it ends.
/// </summary>
public class BotController : MonoBehaviour
{
	public BoxCollider[] buttons;

	void Start()
	{
		if (NewTutorial.ins != null && NewTutorial.ins.tuting)
			setButtons(false);
	}

	public void onBackToNormal()
	{
		GetComponent<UIPanel>().depth = 0;
		setButtons(true);
	}

	private void setButtons(bool value)
	{
		for (int i = 0; i < buttons.Length; i++)
			buttons[i].enabled = value;
	}
}
