using System;
using UnityEngine;

[Serializable]
public class BackgroundMusic : MonoBehaviour
{
	private static BackgroundMusic kept;

	/// <summary>
	/// Keeps this object alive across scene loads, so the music carries on between levels; a copy
	/// that comes with a later load of its scene gives way to the kept one, so the music plays once.
	/// </summary>
	public virtual void Awake()
	{
		if (kept)
		{
			UnityEngine.Object.Destroy(transform.gameObject);
			return;
		}
		kept = this;
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}
}
