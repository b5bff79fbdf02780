/*
 * Counts the level down from Time.timeSinceLevelLoad. Start sets the budget from the x distance
 * between the Player and Finish objects. While auto_run.speed is nonzero, Update passes the
 * remaining seconds to TotalTime and ScoreSystem.FinalTime, and it ends the run as a loss at zero
 * unless end_point.PlayerTrigger is set. NewTimeSystem colours the text by seconds per remaining
 * gate.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class timer : MonoBehaviour
{
	public GUIText TimeText;

	public GUIText winText;

	public int CountupTimer;

	public static int TotalTime;

	public virtual void Update()
	{
		GameObject runner = GameObject.Find("migid@running");
		// When the run is stopped, the clock keeps showing the last stored TotalTime.
		int minutes = timer.TotalTime / 60;
		int seconds = timer.TotalTime % 60;
		if (auto_run.speed != 0)
		{
			// Elapsed time counts from the level load: a budget of 30 at 12.6 seconds gives 17.4,
			// which truncates to 17.
			int remaining = checked((int)(CountupTimer - Time.timeSinceLevelLoad));
			timer.TotalTime = remaining;
			minutes = remaining / 60;
			seconds = remaining % 60;
			ScoreSystem.FinalTime = remaining;
			if (remaining <= 0 && end_point.PlayerTrigger != true)
			{
				auto_run.speed = 0;
				end_point.WinLoseDisplay();
				runner.animation.CrossFade("lose", 0.2f);
				winText.enabled = true;
				winText.text = "YOU LOSE";
			}
		}
		if (seconds < 10)
		{
			TimeText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Time: ", minutes), " : 0"), seconds);
		}
		else if (seconds > 9)
		{
			TimeText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Time: ", minutes), " : "), seconds);
		}
		NewTimeSystem();
	}

	public virtual void Start()
	{
		timer.TotalTime = 0;
		winText.enabled = false;
		int playerX = checked((int)GameObject.FindWithTag("Player").transform.position.x);
		int finishX = checked((int)GameObject.FindWithTag("Finish").transform.position.x);
		// Integer division: a gap of 600 gives 30 seconds.
		CountupTimer = checked((int)Mathf.Round((finishX - playerX) / 20));
	}

	public virtual void NewTimeSystem()
	{
		float ratio = 0f;
		if (gate_gantryGUI.gantryAmount != 0 && timer.TotalTime != 0)
		{
			// Integer division happens before the float conversion: 17 seconds and 9 gates give 1,
			// which shows red.
			ratio = timer.TotalTime / gate_gantryGUI.gantryAmount;
		}
		// White needs at least two seconds per remaining gate; a zero time or gate count leaves
		// the ratio at 0, which gives red.
		if (ratio >= 2f)
		{
			guiText.material.color = Color.white;
			return;
		}
		if (ratio < 2f)
		{
			guiText.material.color = Color.red;
		}
	}
}
