using UnityEngine;

/// <summary>
/// One row of the achievements list, filled from DataCupManager.
/// </summary>
public class ItemAchiveDetail : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel descriptionLabel;
	public UILabel valueLabel;

	public void OnDisplayItem(int index)
	{
		DataCupManager.CupData data = new DataCupManager().GetCupData(index);
		nameLabel.text = data.name;
		descriptionLabel.text = data.decription;
		valueLabel.text = data.value.ToString();
	}
}
