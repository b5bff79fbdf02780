/*
 * Hides its GUIText at start. Once it is shown, any of the four ps3 face buttons loads
 * level_select.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ingame_nextButton : MonoBehaviour
{
	public bool NextButton;

	public virtual void Start()
	{
		guiText.enabled = false;
	}

	public virtual void Update()
	{
		if (guiText.enabled)
			if (Input.GetButton("ps3_cross") || Input.GetButton("ps3_circle") || Input.GetButton("ps3_triangle") || Input.GetButton("ps3_square")) Application.LoadLevel("level_select");
	}
}
