using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class travelator : MonoBehaviour
{
	/// <summary>
	/// Hidden until the player comes within range.
	/// </summary>
	public virtual void Start()
	{
		((Renderer)((Component)(object)this).renderer).enabled = false;
	}

	public virtual void Update()
	{
		ShowObstacle();
		destroySelf();
	}

	public virtual void destroySelf()
	{
		// Removed once 30 or more units behind the player.
		if (!(((Component)((Component)(object)this).transform).position.x + (float)30 > GameObject.FindWithTag("Player").transform.position.x))
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)((Component)(object)this).gameObject);
		}
	}

	public virtual void ShowObstacle()
	{
		// Shown once the player is less than 150 units before it on x; it never hides again.
		if (!(GameObject.FindWithTag("Player").transform.position.x + (float)150 <= ((Component)((Component)(object)this).transform).position.x))
		{
			((Renderer)((Component)(object)this).renderer).enabled = true;
		}
	}
}
