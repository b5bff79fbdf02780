using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class BackgroundMusic : MonoBehaviour
{
	/// <summary>
	/// Keeps this object alive across scene loads, so the music carries on between levels.
	/// </summary>
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)((Component)((Component)(object)this).transform).gameObject);
	}
}
