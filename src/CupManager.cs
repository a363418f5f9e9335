/*
 * Shows the achievements panel. Start localizes two labels and builds the item list once, OnEnable
 * rewinds its scroll view on each showing, and Back returns to the title panel.
 */
using UnityEngine;

public class CupManager : MonoBehaviour
{
		[SerializeField]
		private GameObject _CupPrefab;
		[SerializeField]
		private GameObject _Achive;
		[SerializeField]
		private GameObject _TitlePrefab;
		[SerializeField]
		private UILabel _LBBack;
		[SerializeField]
		private UILabel _LBbgcup;
	  [SerializeField]
		private UIScrollView _ScrollView;
	  [SerializeField]
		private UIPanel _PanelScrollView;
		/// <summary>
		/// On the first showing, Unity calls this before Start, so the list is still empty at that
		/// point.
		/// </summary>
		private void OnEnable ()
		{
			_ScrollView.ResetPosition();

			_ScrollView.transform.localPosition=new Vector3(0,19,0);
			_PanelScrollView.clipOffset = new Vector2(0,1);
		}
		void Start ()
		{

		if(PlayerPrefs.GetInt("0000000x33")==0)
		{
			_LBBack.text = "trở về";
			_LBbgcup.text = "THÀNH TÍCH";
		}else
		{
			_LBBack.text = "back";
			_LBbgcup.text = "ACHIEVEMENTS";
		}

				// Item i sits at y = -100 * i, so item 16 is at -1600, and each item receives i
				// through OnDisplayItem.
				for (int i = 0; i < 17; i++) {

						GameObject ItemAchive = Instantiate (Resources.Load ("ItemAchiv")) as GameObject;
						ItemAchive.transform.parent = _Achive.transform;
						ItemAchive.name = "itemAchive_" + i;
						ItemAchive.transform.localPosition = new Vector3 (0, -100 * i, 0);
						ItemAchive.transform.localScale = _Achive.transform.localScale;
						ItemAchive.GetComponent<ItemAchiveDetail> ().OnDisplayItem (i);
				}
		}
	
		void Update ()
		{
	
		}

		private void OnClickBtnBack ()
		{
				GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();

				_CupPrefab.SetActive (false);
				_TitlePrefab.SetActive (true);
		}
}
