using UnityEngine;

/// <summary>
/// Shows a car's speed, power and brake before and after an upgrade.
/// </summary>
public class PopupUpgrade : MonoBehaviour
{
	public int oldSpeed;
	public int oldPower;
	public int oldBrake;
	public int newSpeed;
	public int newPower;
	public int newBrake;

	[SerializeField] private UILabel oldSpeedLabel, oldPowerLabel, oldBrakeLabel;
	[SerializeField] private UILabel newSpeedLabel, newPowerLabel, newBrakeLabel;

	// The values are set just before the popup opens, and again while it stays open.
	void Update()
	{
		oldSpeedLabel.text = oldSpeed.ToString();
		oldPowerLabel.text = oldPower.ToString();
		oldBrakeLabel.text = oldBrake.ToString();
		newSpeedLabel.text = newSpeed.ToString();
		newPowerLabel.text = newPower.ToString();
		newBrakeLabel.text = newBrake.ToString();
	}
}
