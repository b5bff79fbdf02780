/*
 * Pauses a level. enterbutton switches Time.timeScale between 1 and 0 together with PausedCheck,
 * and shows PAUSED and the return texture while paused. While that texture is shown, circle
 * reloads the level, triangle quits and square goes to level_select.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ingame_button : MonoBehaviour
{
	public Texture PausedTexture;

	public Texture ReloadTexture;

	public Texture QuitTexture;

	public AudioClip mouseHoverAudio;

	public GUIText WinText;

	public GUITexture ReturnMainTexture;

	public bool PausedCheck;

	public virtual void Start()
	{
		// timeScale keeps its value across scene loads, so a level reloaded from pause runs again.
		Time.timeScale = 1f;
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Escape)) Application.Quit();
		if (Input.GetButtonDown("enterbutton")) PausedSystem();
		ps3_controller();
	}

	public virtual void PausedSystem()
	{
		if (Time.timeScale == 1 && !PausedCheck)
		{
			Time.timeScale = 0f;
			PausedCheck = true;
			WinText.enabled = true;
			WinText.text = "PAUSED";
			ReturnMainTexture.enabled = true;
		}
		else if (Time.timeScale == 0 && PausedCheck)
		{
			Time.timeScale = 1f;
			PausedCheck = false;
			WinText.enabled = false;
			ReturnMainTexture.enabled = false;
		}
	}

	public virtual void ps3_controller()
	{
		if (ReturnMainTexture.enabled)
			if (Input.GetButton("ps3_circle")) Application.LoadLevel(Application.loadedLevelName);
			else if (Input.GetButton("ps3_triangle")) Application.Quit();
			else if (Input.GetButton("ps3_square"))
			{
				Time.timeScale = 1f;
				Application.LoadLevel("level_select");
			}
	}
}
