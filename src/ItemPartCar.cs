using UnityEngine;

/// <summary>
/// One car's slot in the parts window: its parts against the 40 + index x 10 needed, with the get
/// button ready once there are enough and the sell button while there are any.
/// </summary>
public class ItemPartCar : MonoBehaviour
{
	public int index;
	[SerializeField] private PartCarManager manager;
	[SerializeField] private UISprite carIcon;
	[SerializeField] private UILabel partLabel;
	[SerializeField] private UIProgressBar partBar;
	[SerializeField] private BoxCollider getBtn;
	[SerializeField] private BoxCollider sellBtn;

	void Start()
	{
		init();
	}

	public void init()
	{
		int parts = PlayerPrefs.GetInt("CARPART" + index);
		int need = 40 + index * 10;
		carIcon.spriteName = (index + 1).ToString();
		partLabel.text = parts + "/" + need;
		partBar.value = (float)parts / need;
		getBtn.enabled = parts >= need;
		sellBtn.enabled = parts > 0;
	}

	void onGet()
	{
		manager.onRequestGetCar(index);
	}

	void onSell()
	{
		manager.onRequestSale(index);
	}
}
