/*
 * Return or enterbutton loads level_select and Escape quits. The red GUIText is offset by the
 * screen size minus fixed pixel amounts.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enter_game_gui : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Return) || Input.GetButtonDown("enterbutton")) Application.LoadLevel("level_select");
		if (Input.GetKey(KeyCode.Escape)) Application.Quit();
		guiText.pixelOffset = new Vector2(Screen.width - 1108, Screen.height - 841);
	}

	public virtual void OnGUI()
	{
		guiText.material.color = Color.red;
	}
}
