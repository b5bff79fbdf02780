/*
 * Keeps per-level scores across scene loads. Each frame while auto_run.speed is 0, the slot of the
 * loaded level in levelArray takes end_point's total. Every score is then copied to
 * target_position, high scores are raised, and the high-score array is handed over.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScoreSystem : MonoBehaviour
{
	public static int FinalTime;

	public static int StoreCurrentPosition;

	public string[] levelArray;

	public int[] ScoreArray;

	public int[] HighScoreArray;

	public virtual void Update()
	{
		StoreScore();
		CheckRoom();
		HighScoreSystem();
		target_position.GetHighScore(HighScoreArray);
	}

	public virtual void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
		// Both arrays share levelArray's indexes, and StoreScore and HighScoreSystem rely on that.
		ScoreArray = new int[levelArray.Length];
		HighScoreArray = new int[levelArray.Length];
	}

	public virtual void StoreScore()
	{
		if (auto_run.speed == 0)
			for (int x = 0; x < levelArray.Length; x++)
				if (Application.loadedLevelName == levelArray[x]) ScoreArray[x] = end_point.GetTotalScore();
	}

	public virtual void CheckRoom()
	{
		for (int x = 0; x < ScoreArray.Length; x++) target_position.GetScore(ScoreArray[x], x);
	}

	public virtual void HighScoreSystem()
	{
		// Ties also replace, so a high score can only rise.
		for (int x = 0; x < levelArray.Length; x++)
			if (ScoreArray[x] >= HighScoreArray[x]) HighScoreArray[x] = ScoreArray[x];
	}
}
