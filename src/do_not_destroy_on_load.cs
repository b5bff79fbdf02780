/*
 * Keeps its GameObject alive through scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class do_not_destroy_on_load : MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}
}
