/*
 * Keeps one mission's progress across a series of stages. `mustDone` and `bonus` are per-stage
 * arrays, and `curProgress` is the index into both. `curDone` counts toward the current stage's
 * target. `addADone` adds to that count, caps it at the target and marks the stage done. The
 * caller then flags the reward and calls `next` to advance a stage. Every field is exposed through
 * a public property, and MissionPusher converts the whole object to and from JSON with LitJson.
 */
using System;

public class Mission{
	private String name;
	private String namevn;
	private int curDone;
	/// <summary>
	/// Target count for each stage, read at index `curProgress`. Its length sets how many stages
	/// exist, because `isOver` compares against `Length - 1`.
	/// </summary>
	private int[] mustDone;
	private bool isDone;
	private int[] bonus;
	private int point;
	private bool getRewarded;
	private bool accepted;
	private int nextMission;
	private String type;
	private int curProgress;

    /// <summary>
    /// Missions start accepted and unfinished, and `curProgress` starts at 0 as the int default.
    /// `mustDone` and `bonus` stay null until assigned, so the stage-reading methods need them set
    /// first.
    /// </summary>
    public Mission(){
        isDone = false;
        getRewarded = false;
        accepted = true;
        curDone = 0;
        nextMission = -1;
    }

    public String Type
    {
        get
        {
            return type;
        }

        set
        {
            type = value;
        }
    }

    public string Namevn
    {
        get
        {
            return namevn;
        }

        set
        {
            namevn = value;
        }
    }

    public int CurProgress
    {
        get
        {
            return curProgress;
        }

        set
        {
            curProgress = value;
        }
    }

    public int NextMission
    {
        get
        {
            return nextMission;
        }

        set
        {
            nextMission = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            name = value;
        }
    }

    public int Point
    {
        get
        {
            return point;
        }

        set
        {
            point = value;
        }
    }

    public bool Accepted
    {
        get
        {
            return accepted;
        }

        set
        {
            accepted = value;
        }
    }

    public int CurDone
    {
        get
        {
            return curDone;
        }

        set
        {
            curDone = value;
        }
    }

    public int[] MustDone
    {
        get
        {
            return mustDone;
        }

        set
        {
            mustDone = value;
        }
    }

    public bool IsDone
    {
        get
        {
            return isDone;
        }

        set
        {
            isDone = value;
        }
    }

    public int[] Bonus
    {
        get
        {
            return bonus;
        }

        set
        {
            bonus = value;
        }
    }

    public bool GetRewarded
    {
        get
        {
            return getRewarded;
        }

        set
        {
            getRewarded = value;
        }
    }
    public void addADone(int value,bool checkNot)
    {
		// Progress counts only while the mission is accepted and not yet done. Example: target 10,
		// `curDone` 8, value 5 gives 13, which is capped to 10 and sets `isDone`.
		if (this.accepted && !this.isDone) {
			this.curDone += value;
			if (this.curDone >= mustDone [curProgress]) {
				this.isDone = true;
				this.curDone = this.mustDone [curProgress];
			}
		}

		// Callers pass `checkNot` false to skip the manager's notifier refresh, as every
		// MissionPusher call does.
		if (checkNot)
			MissionsManager.ins.checkNotifier ();
    }

	public bool isOver(){
		// True only on the last stage once it is both done and rewarded.
		return this.curProgress == this.MustDone.Length - 1 && this.IsDone && this.GetRewarded;
	}

	/// <summary>
	/// Reopens the mission for the following stage. `curDone` is left unchanged, and `resetCurDone`
	/// clears it separately.
	/// </summary>
	public void next(){
		this.isDone = false;
		this.accepted = true;
		this.getRewarded = false;
		this.curProgress = this.curProgress + 1;
	}

	public int getCurBonus(){
		return Bonus [CurProgress];
	}
	public int getCurMustDone(){
		return MustDone [CurProgress];
	}
	public String getCurName(){
		// Fills the `#MUSTDONE` placeholder with the current target. For example, with a target of
		// 5, "Drive #MUSTDONE km" becomes "Drive 5 km".
		if(this.Name.Contains("#MUSTDONE"))
			return this.Name.Replace ("#MUSTDONE", this.getCurMustDone () + "");
		return this.Name;
	}
	public String getCurNameVN(){
		if(this.Namevn.Contains("#MUSTDONE"))
			return this.Namevn.Replace ("#MUSTDONE", this.getCurMustDone () + "");
		return this.Namevn;
	}

	public void resetCurDone(){
		this.CurDone = 0;
	}
}
