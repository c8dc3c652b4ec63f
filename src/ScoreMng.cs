/*
 * Lazy singleton that accumulates one run's score. Every scoring event funnels into Parkour, which
 * multiplies an amount by the current per-meter rate and adds it to the float total; only plain
 * running also advances distance. The rate comes from the "Data_Score" table, moving to higher
 * rows as distance passes each track threshold, and is scaled by a temporary score multiplier.
 * RecordScore and ParseSurpass apply ExperienceMng's addition to produce the best score and a
 * surpass percentage from "Data_Surpass". Cleanup resets the per-run state.
 */
using UnityEngine;
using System.Collections.Generic;

//ScoreMng 计分管理
public class ScoreMng
{
	private float _totalScore = 0f;
	private float _scoreAddition = 0f;
	private float _goldAddition = 0f;
	private float _totalDistance = 0f;
	private bool _haveNewRecord = false;
	private readonly List<int> meterPerTrackArray = new List<int>();
	private readonly List<int> scorePerMeterArray = new List<int>();
	private readonly List<int> scorePerStageArray = new List<int>();
	private readonly List<int> peoplePerScoreArray = new List<int>();
	
	private static ScoreMng _instance = null;
	public static ScoreMng Instance
	{
		get{if(_instance == null)
			{
				_instance = new ScoreMng();
				_instance.InitScoreData();
			}
			return _instance;
		}
	}
	
	public int TotalScore
	{
		get{return (int)_totalScore;}
	}

	public float FloatScore
	{
		get 
		{
			return _totalScore;
		}
		private set
		{
			_totalScore = value;
		}
	}

	private float ScoreAddition
	{
		get {return _scoreAddition;} 
		set { _scoreAddition = value; } 
	}

	private float GoldAddition
	{
		get {return _goldAddition;} 
		set { _goldAddition = value; } 
	}

	private float TotalDistance {
		get
		{
			return _totalDistance;
		}
		set
		{
			_totalDistance = value;
		}
	}

	/// <summary>
	/// CurTrack never exceeds the last row index, because both lists are filled in the same loop,
	/// so the first branch is the one taken. An empty table throws. Example: a row score of 2 with
	/// ScoreAddition 0.5 gives 3 points per meter.
	/// </summary>
	private float ScorePerMeter 
	{ 
		get 
		{ 
			int curTrack = CurTrack;
			if(curTrack >= 0 && curTrack < scorePerMeterArray.Count)
			{
				return scorePerMeterArray[curTrack] * (1 + ScoreAddition); 
			}
			else if(curTrack >= scorePerMeterArray.Count)
			{
				return scorePerMeterArray[scorePerMeterArray.Count - 1] * (1 + ScoreAddition);
			}
			else
			{
				return scorePerMeterArray[0] * (1 + ScoreAddition); 
			}
		} 
	}

	/// <summary>
	/// Returns the last row whose threshold is at or below TotalDistance, stopping at the first
	/// larger one, so thresholds are read as ascending. Example: thresholds 0, 500 and 1500 with
	/// distance 800 give 1. When nothing matches, the result is 0.
	/// </summary>
	private int CurTrack
	{
		get
		{
			int track = 0;
			for(int number = 0; number < meterPerTrackArray.Count; number++)
			{
				if(TotalDistance >= meterPerTrackArray[number])
				{
					track = number;
				}
				else
					break;
			}
			return track;
		}
	}

	public bool HaveNewRecord {
		get {
			return _haveNewRecord;
		}
		set {
			_haveNewRecord = value;
		}
	}

	private void InitScoreData()
	{
		// Both tables are read once, on first access to Instance. Each row appends to a pair of
		// parallel lists, so each pair always matches in length.
		csvDataParent csvScore = dataManage.Instance("Data_Score");
		for(int num = 0; num < csvScore.num(); num++)
		{
			meterPerTrackArray.Add(csvScore.getInt(num, "track"));
			scorePerMeterArray.Add(csvScore.getInt(num, "score"));
		}

		csvDataParent csvSurpass = dataManage.Instance("Data_Surpass");
		for(int num = 0; num < csvSurpass.num(); num++)
		{
			scorePerStageArray.Add(csvSurpass.getInt(num, "score"));
			peoplePerScoreArray.Add(csvSurpass.getInt(num, "people"));
		}
	}

	/// <summary>
	/// Only desc exactly "Parkour" adds to distance. Bonus events score at the same per-meter rate
	/// without moving toward the next track.
	/// </summary>
	public void Parkour(float distance, string desc)
	{
		float getScore = ScorePerMeter * distance;
		FloatScore += getScore;
		BI.instance.add(BI.Event.ScoreGained, getScore);

		if(desc == "Parkour")
			TotalDistance += distance;
	}

	/// <summary>
	/// Example: 3 gold during a fly car (GoldAddition 1) scores as (1 + 1) * 3 * 5 = 30 meters.
	/// </summary>
	public void GainGold(int gold)
	{
		Parkour((1 + GoldAddition) * gold * 5, "GainGold");
	}

	public void GainOralLiquid(int count)
	{
		Parkour(count * 5, "GainOralLiquid");
	}

	public void UseOralLiquid(int count)
	{
		// Counts 1 to 4 map to 10, 50, 100 and 200 meters. Any other count scores nothing and is
		// only logged.
		int[] vehicles = {10, 50, 100, 200};
		if(count > 0 && count <= vehicles.Length)
		{
			Parkour(vehicles[count - 1], "UseOralLiquid");
		}
		else
			Debuger.Log("[ScoreMng Warn] 口服液兑换载具异常 = " + count);
	}

	public void KillBlackMan(int count)
	{
		Parkour(count * 10, "KillBlackMan");
	}

	public void SurviveBulletTime()
	{
		Parkour(100, "SurviveBulletTime");
	}

	public void FlyCarBegin()
	{
		GoldAddition = 1;
	}

	public void FlyCarEnd()
	{
		GoldAddition = 0;
		Parkour(100, "FlyCarEnd");
	}

	public void MultipleSocreBegin(float addition)
	{
		ScoreAddition = addition;
		//道具面板显示
		if(UIDebug.i != null)
		{
			UIDebug.i.UpdateSocreMult(1f + ScoreAddition);
		}
	}

	public void MultipleSocreEnd(int meter)
	{
		ScoreAddition = 0;
		Parkour(meter, "MultipleSocreEnd");
		//道具面板隐藏
		if(UIDebug.i != null)
		{
			UIDebug.i.UpdateSocreMult(1f);
		}
	}

	/// <summary>
	/// 存储最高成绩
	/// </summary>
	public void RecordScore()
	{
		// This bonus alone is the run score times the experience addition. It is added to the run
		// total, and that sum is compared with the locally stored MaxScore.
		int score = (int)(FloatScore * ExperienceMng.Instance.GetCurScoreAddition());
		BI.instance.add(BI.Event.ScoreGained, score);

		int totalScore = TotalScore + score;
		int max = BI.instance.getLocal(BI.Event.MaxScore);
		if(totalScore > max)
		{
			BI.instance.set(BI.Event.MaxScore, totalScore);
			// A first-ever best, where the stored max is 0 or less, updates MaxScore but does not
			// set HaveNewRecord or increment RecordCount.
			if(max > 0)
			{
				HaveNewRecord = true;
				BI.instance.add(BI.Event.RecordCount, 1);
			}

		}
	}

	public void Cleanup()
	{
		FloatScore = 0;
		ScoreAddition = 0;
		GoldAddition = 0;
		TotalDistance = 0;
		HaveNewRecord = false;
	}

	/// <summary>
	/// Example with thresholds 0, 1000, 2000 and people 50, 30, 20: a boosted score of 1500 is
	/// stage 1 and halfway to the next stage, adding 15. Surpassed is 50 + 15 = 65 out of 100, so
	/// the result is 65. Scores at or beyond the last threshold return 99 directly, and other
	/// results are clamped to 1..99.
	/// </summary>
	public int ParseSurpass()
	{
		float getScore = FloatScore * ExperienceMng.Instance.GetCurScoreAddition();
		float score = FloatScore + getScore;
		int stage = 0;
		for(int i = 0; i < scorePerStageArray.Count; i++)
		{
			if(score >= scorePerStageArray[i])
			{
				stage = i;
			}
			else
				break;
		}
		if(stage >= scorePerStageArray.Count - 1)
			return 99;

		float stagePeople = peoplePerScoreArray[stage];
		float stageScore = scorePerStageArray[stage];
		float nextStageScore = scorePerStageArray[stage + 1];
		float percentAdd = (score - stageScore) / (nextStageScore - stageScore);
		float valueAdd = stagePeople * percentAdd;

		float totalPeople = 0;
		float surpassPeople = valueAdd;
		for(int i = 0; i < peoplePerScoreArray.Count; i++)
		{
			if(i < stage)
			{
				surpassPeople += peoplePerScoreArray[i];
			}
			totalPeople += peoplePerScoreArray[i];
		}
		int finalPercent = (int)(surpassPeople / totalPeople * 100);
		finalPercent = Mathf.Min(finalPercent, 99);
		finalPercent = Mathf.Max(1, finalPercent);
		Debuger.Log("score = " + score + ", surpassPeople = " + surpassPeople + ", totalPeople = " + totalPeople + ", surpass = " + finalPercent + "%");
		return finalPercent;
	}
}
