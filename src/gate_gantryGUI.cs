/*
 * Each frame, the gantry-tagged objects are counted into the static gantryAmount, which timer
 * reads, and the count is shown as Gate's Left.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gate_gantryGUI : MonoBehaviour
{
	public GUIText gantryCountText;

	public static int gantryAmount;

	public virtual void Update()
	{
		GantryAmtChecking();
		gantryCountText.text = RuntimeServices.op_Addition("Gate's Left: ", gantryAmount);
	}

	public virtual void GantryAmtChecking()
	{
		GameObject[] gantries = GameObject.FindGameObjectsWithTag("gantry");
		int count = 0;
		int i = 0;
		// The loop only counts up, so count ends equal to gantries.Length.
		for (int length = gantries.Length; length > i; i = checked(i + 1))
		{
			count = checked(count + 1);
		}
		gantryAmount = count;
	}
}
