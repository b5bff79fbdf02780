/*
 * Acts as the finish-line trigger. When the Player enters, it stops the run, plays the win
 * animation and sets the static PlayerTrigger, which stops the timers' time-up branches from
 * firing. It then shows the score panel and calls locked_level.CheckLocked. Start clears the flag
 * and hides the panel on each level load. timer also calls WinLoseDisplay on a loss.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class end_point : MonoBehaviour
{
	public static bool PlayerTrigger;

	public virtual void OnTriggerEnter(Collider other)
	{
		GameObject runner = GameObject.Find("migid@running");
		// Colliders with any tag other than Player are ignored.
		if (other.CompareTag("Player"))
		{
			auto_run.speed = 0;
			runner.animation.CrossFade("win", 0.2f);
			end_point.PlayerTrigger = true;
			RuntimeServices.SetProperty(GameObject.Find("Win&Lose").GetComponent("GUIText"), "enabled", true);
			RuntimeServices.SetProperty(GameObject.Find("Win&Lose").GetComponent("GUIText"), "text", "YOU WIN");
			WinLoseDisplay();
			locked_level.CheckLocked();
		}
	}

	/// <summary>
	/// Issues the win cross-fade again on every physics step the Player stays inside, so the runner
	/// stays on that clip.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			GameObject.Find("migid@running").animation.CrossFade("win", 0.2f);
		}
	}

	/// <summary>
	/// Clears the flag left from an earlier level and hides the score texts and background until a
	/// finish or time-out.
	/// </summary>
	public virtual void Start()
	{
		PlayerTrigger = false;
		RuntimeServices.SetProperty(GameObject.Find("distanceBonus").GetComponent("GUIText"), "enabled", false);
		RuntimeServices.SetProperty(GameObject.Find("timeBonus").GetComponent("GUIText"), "enabled", false);
		RuntimeServices.SetProperty(GameObject.Find("TotalScore").GetComponent("GUIText"), "enabled", false);
		RuntimeServices.SetProperty(GameObject.Find("end_background").GetComponent("GUITexture"), "enabled", false);
	}

	/// <summary>
	/// Reads ScoreSystem.FinalTime and also shows the next button and end background, unlike
	/// LevelCountdown's version.
	/// </summary>
	public static void WinLoseDisplay()
	{
		RuntimeServices.SetProperty(GameObject.Find("distanceBonus").GetComponent("GUIText"), "enabled", true);
		RuntimeServices.SetProperty(GameObject.Find("timeBonus").GetComponent("GUIText"), "enabled", true);
		RuntimeServices.SetProperty(GameObject.Find("TotalScore").GetComponent("GUIText"), "enabled", true);
		RuntimeServices.SetProperty(GameObject.Find("distanceBonus").GetComponent("GUIText"), "text", RuntimeServices.op_Addition("Total Distance: ", checked(ingame_GUI.totalDistance + 1)));
		RuntimeServices.SetProperty(GameObject.Find("timeBonus").GetComponent("GUIText"), "text", RuntimeServices.op_Addition("Total Time Bonus: ", checked(ScoreSystem.FinalTime * 10)));
		RuntimeServices.SetProperty(GameObject.Find("TotalScore").GetComponent("GUIText"), "text", RuntimeServices.op_Addition("Level Score: ", GetTotalScore()));
		RuntimeServices.SetProperty(GameObject.Find("Sparks").GetComponent("ParticleRenderer"), "enabled", false);
		RuntimeServices.SetProperty(GameObject.Find("Fluffy Smoke").GetComponent("ParticleRenderer"), "enabled", false);
		RuntimeServices.SetProperty(GameObject.Find("nextButton").GetComponent("GUIText"), "enabled", true);
		RuntimeServices.SetProperty(GameObject.Find("end_background").GetComponent("GUITexture"), "enabled", true);
	}

	public static int GetTotalScore()
	{
		// Distance 120 and final time 5 give 120 + 1 + 50 = 171.
		return checked(ingame_GUI.totalDistance + 1 + ScoreSystem.FinalTime * 10);
	}
}
