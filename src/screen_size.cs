/*
 * Sets a 964 by 580 windowed resolution and blinks the red GUIText. Return or enterbutton loads
 * instruction_scene, and Escape quits.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class screen_size : MonoBehaviour
{
	public virtual void Start()
	{
		Screen.SetResolution(964, 580, false);
		StartCoroutine(blinking());
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Return) || Input.GetButtonDown("enterbutton")) Application.LoadLevel("instruction_scene");
		if (Input.GetKey(KeyCode.Escape)) Application.Quit();
	}

	/// <summary>
	/// Each cycle hides the text and then shows it, one second per blink.
	/// </summary>
	public virtual IEnumerator blinking()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.5f);
			guiText.enabled = false;
			yield return new WaitForSeconds(0.5f);
			guiText.enabled = true;
		}
	}

	public virtual void OnGUI()
	{
		guiText.material.color = Color.red;
	}
}
