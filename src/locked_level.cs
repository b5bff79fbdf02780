/*
 * Holds which levels may be entered and persists across scenes. true means enterable, and level 1
 * starts enterable.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class locked_level : MonoBehaviour
{
	public static string[] level_array = new string[]{"level_1", "level_2", "level_3"};

	public static bool[] levelLocked;

	public virtual void Start()
	{
		levelLocked = new bool[level_array.Length];
		levelLocked[0] = true;
	}

	public virtual void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}

	/// <summary>
	/// Called in a level scene, it unlocks the next level: in level_2 it sets entry 2. The last
	/// level unlocks nothing.
	/// </summary>
	public static void CheckLocked()
	{
		if (Application.loadedLevelName != "level_select")
			for (int x = 0; x < level_array.Length; x++)
				if (Application.loadedLevelName == level_array[x] && Application.loadedLevelName != level_array[level_array.Length-1]) levelLocked[x + 1] = true;
	}
}
