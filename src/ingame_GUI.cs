/*
 * Keeps the HUD distance and speed counters. A coroutine from Start raises both counters at an
 * interval that Update picks from auto_run.pureSpeed. Update also resets or caps speed, switches
 * the smoke trail and ends the loop once the runner plays win or lose or auto_run.speed is 0. The
 * counters are static so runningAnimation and other code can read them.
 */
using UnityEngine;
using System.Collections;

public class ingame_GUI : MonoBehaviour {
	
	public static int totalDistance;
	
	public GUIText DistanceText;
	
	public static int totalSpeed;
	
	private float timeDelay = 1;
	
	public GUIText SpeedText;
	
	private bool EndGame = true;
		
	public IEnumerator Start () {
		
		totalDistance = 0;
		totalSpeed = 0;
		timeDelay = 1;
		
		// timeDelay is read again on every pass, so a change made by Update applies from the next
		// tick. The check after the wait stops the tick that was pending when the game ended.
		while(EndGame){
			
		    yield return new WaitForSeconds(timeDelay);
			
			if(!EndGame) break;
			
			totalDistance += 1;
			
			if (totalSpeed <70){
				totalSpeed += 1;
			}
		}		
	}
	
	// Update is called once per frame
	public void Update () {
		
		// A higher pureSpeed gives a shorter tick: pureSpeed 3.5 gives 0.1 s, or about ten
		// distance units a second. A value that falls in no range keeps the previous delay.
		if((auto_run.pureSpeed >= 0) && (auto_run.pureSpeed <= 1)){
			timeDelay = 0.4f;
		}
		
		else if((auto_run.pureSpeed >= 1.1f) && (auto_run.pureSpeed <= 2)){
			timeDelay = 0.3f;
		}
		
		else if((auto_run.pureSpeed >= 2.1f) && (auto_run.pureSpeed <= 3)){
			timeDelay = 0.2f;
		}
		
		else if((auto_run.pureSpeed >= 3.1f) && (auto_run.pureSpeed <= 4)){
			timeDelay = 0.1f;
		}
		
		else if((auto_run.pureSpeed >= 4.1f) && (auto_run.pureSpeed <= 5)){
			timeDelay = 0.05f;
		}
		
		ResetSpeed ();
		
		SmokeTrail ();
		
		GameEnd ();
	}
	
	public void OnGUI () {
		DistanceText.text = "Distance: " + totalDistance + "m";
		
		SpeedText.text = "Speed: " + totalSpeed + "m/hr";
	}
	
	public void ResetSpeed (){
		// The coroutine may raise speed toward 70, but while pureSpeed is at most 2.1 it is held
		// at 1 here, which also keeps the smoke trail and fastrun below their threshold of 30.
		if(auto_run.pureSpeed <= 2.1f){			
			totalSpeed = 1;
		}
		
		if(totalSpeed >= 90){			
			totalSpeed =90;
		}
	}
	
	public void SmokeTrail(){
		if(totalSpeed >= 30 && end_point.PlayerTrigger == false){
			((Renderer)GameObject.Find("Fluffy Smoke").GetComponent("ParticleRenderer")).enabled = true;
		}
		else if(totalSpeed <= 29){
			((Renderer)GameObject.Find("Fluffy Smoke").GetComponent("ParticleRenderer")).enabled = false;
		}
	}
	
	public void GameEnd(){
		GameObject runner = GameObject.Find ("migid@running");
		if(runner.animation.IsPlaying("win") || runner.animation.IsPlaying("lose") || auto_run.speed == 0){
			EndGame = false;
		}
	}
	
	public static string runningAnimation(){
		
		string animationCheck = "run";		
		
		if (totalSpeed >= 30 && end_point.PlayerTrigger == false ) {
			animationCheck = "fastrun";
		}
		else{
			animationCheck = "run";
		}
		
		return animationCheck;
	}
}
