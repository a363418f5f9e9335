/*
 * Shows two totals stored in PlayerPrefs in numberGold and numberPoint, and other scripts change
 * them through the static ins set in Awake. setB and setBP add a bonus to the stored value and to
 * a target vector, then raise the panel depth, and setDepth enlarges a label while its shown
 * vector differs from its target. minusGold and minusPoint step the shown value toward that
 * target. Start must run before setB, setBP or setDepth, because it fetches the panel and seeds
 * the vectors.
 */
using UnityEngine;
using System.Collections;

public class TopUIManager : MonoBehaviour
{
    [SerializeField]
    private UILabel numberGold;
    [SerializeField]
    private UILabel numberPoint;
	public static TopUIManager ins;
	UIPanel uiPanel;
	/// <summary>
	/// The z of a is the gold value being shown and the z of b its target; after setB they differ
	/// until minusGold catches up.
	/// </summary>
	Vector3 a,b;
	float delta;

	Vector3 aP,bP;
	float deltaP;
	void Awake()
	{
		ins = this;
	}

	void OnEnable()
	{
		setLabel ();
	}
	// Use this for initialization
	void Start ()
	{
		uiPanel = this.gameObject.GetComponent<UIPanel> ();
		
		setLabel ();
		// Both vectors start at the stored total, so setDepth enlarges nothing until a bonus
		// arrives.
		a = new Vector3 (0, 0, PlayerPrefs.GetInt ("0000000x34"));
		b = a;

		aP = new Vector3 (0, 0, PlayerPrefs.GetInt ("000000x79"));
		bP = aP;
		
	}
	public void setB(int bonus)
	{
		PlayerPrefs.SetInt ("0000000x34", PlayerPrefs.GetInt ("0000000x34") + bonus);
		
		b = b + new Vector3 (0, 0, bonus);
		delta = bonus;
		
		setDepth (5);
		
		setLabel ();
	}
	public void setBP(int bonus)
	{
		PlayerPrefs.SetInt ("000000x79", PlayerPrefs.GetInt ("000000x79") + bonus);
		
		bP = bP + new Vector3 (0, 0, bonus);
		deltaP = bonus;
		
		setDepth (5);
		
		setLabel ();
		
		
	}
	IEnumerator waitSetDepth()
	{
		yield return new WaitForSeconds (2);
		
		setDepth (0);
	}
	// Update is called once per frame
	void Update ()
	{
	}

	public void setLabel()
	{
		numberGold.text=PlayerPrefs.GetInt("0000000x34").ToString();	
		numberPoint.text=PlayerPrefs.GetInt("000000x79").ToString();

	}

	public void setDepth(int value)
	{
		// Acts only when the depth changes. Depth 0 resets both labels to size 25; any other depth
		// enlarges only the labels that still have a pending change.
		if (uiPanel.depth != value) 
		{
			uiPanel.depth = value;

			if(value==0)
			{
				numberGold.fontSize=25;
				numberPoint.fontSize=25;
			}else
			{
				//da cong vang, nen phong to
				if(a!=b)
				{
					numberGold.fontSize=40;
				}
				
				if(aP!=bP)
				{
					numberPoint.fontSize=40;
				}
				
			}
		}
	}

	public void addGold(int value)
	{
		if (value < 0) 
		{
			// A negative amount applies only if the total covers it; a total of 30 with value -50
			// stays 30.
			if(PlayerPrefs.GetInt("0000000x34")>=Mathf.Abs(value))
			{
				PlayerPrefs.SetInt ("0000000x34", PlayerPrefs.GetInt("0000000x34") + value);
			}
		}else
		{
			PlayerPrefs.SetInt ("0000000x34", PlayerPrefs.GetInt("0000000x34") + value);
		}
		
		setLabel ();
	}
	
	public void addPoint(int value)
	{
		PlayerPrefs.SetInt ("000000x79", PlayerPrefs.GetInt("000000x79") + value);
		
		setLabel ();
	}

	public void minusGold(float delta)
	{
		// Step is |delta|/25 truncated, so 60 gives 2 and anything under 25 gives 0.
		a = Vector3.MoveTowards (a, b, (int)( Mathf.Abs(delta/25)));
		numberGold.text = a.z.ToString ();
	}
	public void minusPoint(float delta)
	{
		aP = Vector3.MoveTowards (aP, bP, (int)(Mathf.Abs(deltaP/25)));
		numberPoint.text = aP.z.ToString ();
	}
}
