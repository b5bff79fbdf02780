/*
 * Counts the level down one second at a time in a coroutine. Start resets the shared statics, sets
 * the time budget from the x gap between the Player and Finish objects, and starts TimerSystem. On
 * each tick while auto_run.speed is nonzero, TimerSystem passes the remaining seconds to TotalTime
 * and ScoreSystem.FinalTime and redraws the clock. If it reaches zero before
 * end_point.PlayerTrigger is set, it clears checkWin, stops the run and shows the score panel, and
 * Update then keeps the runner on the lose animation.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelCountdown : MonoBehaviour
{
	public GUIText TimeText;

	public int CountupTimer;

	public GUIText winText;

	public static bool checkWin = true;

	/// <summary>
	/// Static, so it outlives the scene; Start zeroes it, along with checkWin, on each level load.
	/// </summary>
	public static int TotalTime;

	public virtual void Start()
	{
		LevelCountdown.TotalTime = 0;
		LevelCountdown.checkWin = true;
		StartCoroutine_Auto(TimerSystem());
		winText.enabled = false;
		int playerX = checked((int)GameObject.FindWithTag("Player").transform.position.x);
		int finishX = checked((int)GameObject.FindWithTag("Finish").transform.position.x);
		// Integer division truncates first: a gap of 310 gives 310 / 15 = 20 seconds.
		CountupTimer = checked((int)Mathf.Round((finishX - playerX) / 15));
	}

	public virtual void Update()
	{
		// Holds only after TimerSystem has run out at exactly zero; the cross-fade is then issued
		// again every frame.
		if (LevelCountdown.checkWin != true && LevelCountdown.TotalTime == 0)
		{
			GameObject runner = GameObject.Find("migid@running");
			runner.animation.CrossFade("lose", 0.2f);
		}
	}

	public static void WinLoseDisplay()
	{
		RuntimeServices.SetProperty(GameObject.Find("distanceBonus").GetComponent("GUIText"), "enabled", true);
		RuntimeServices.SetProperty(GameObject.Find("timeBonus").GetComponent("GUIText"), "enabled", true);
		RuntimeServices.SetProperty(GameObject.Find("TotalScore").GetComponent("GUIText"), "enabled", true);
		RuntimeServices.SetProperty(GameObject.Find("distanceBonus").GetComponent("GUIText"), "text", RuntimeServices.op_Addition("Total Distance: ", checked(ingame_GUI.totalDistance + 1)));
		RuntimeServices.SetProperty(GameObject.Find("timeBonus").GetComponent("GUIText"), "text", RuntimeServices.op_Addition("Total Time Bonus: ", checked(LevelCountdown.TotalTime * 10)));
		// The score is the distance plus one, plus ten per remaining second: distance 120 and 5
		// seconds give 121 + 50 = 171.
		RuntimeServices.SetProperty(GameObject.Find("TotalScore").GetComponent("GUIText"), "text", RuntimeServices.op_Addition("Level Score: ", checked(ingame_GUI.totalDistance + 1 + LevelCountdown.TotalTime * 10)));
		RuntimeServices.SetProperty(GameObject.Find("Sparks").GetComponent("ParticleRenderer"), "enabled", false);
		RuntimeServices.SetProperty(GameObject.Find("Fluffy Smoke").GetComponent("ParticleRenderer"), "enabled", false);
	}

	public virtual IEnumerator TimerSystem()
	{
		while (LevelCountdown.checkWin)
		{
			yield return new WaitForSeconds(1);
			// Counts only while the run is on, as timer does, so the time and the bonus stop at the finish.
			if (auto_run.speed == 0) continue;
			int remaining = CountupTimer;
			CountupTimer = checked(remaining - 1);
			// The value is read before the decrement, so a 20-second budget shows 20 on the first
			// tick and reaches 0 on the 21st.
			LevelCountdown.TotalTime = remaining;
			ScoreSystem.FinalTime = remaining;
			int minutes = remaining / 60;
			int seconds = remaining % 60;
			if (remaining <= 0 && end_point.PlayerTrigger != true)
			{
				LevelCountdown.checkWin = false;
				auto_run.speed = 0;
				winText.enabled = true;
				winText.text = "TIME UP";
				WinLoseDisplay();
			}
			// Pads single-digit seconds: 65 shows as Time: 1 : 05 and 75 as Time: 1 : 15.
			if (seconds < 10)
			{
				TimeText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Time: ", minutes), " : 0"), seconds);
			}
			else if (seconds > 9)
			{
				TimeText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Time: ", minutes), " : "), seconds);
			}
			print(seconds);
		}
	}
}
