using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class plant : MonoBehaviour
{
	public virtual void Update()
	{
		destroySelf();
	}

	public virtual void destroySelf()
	{
		// Removes the plant once it lies 30 or more units behind the player on x.
		if (!(((Component)((Component)(object)this).transform).position.x + (float)30 > GameObject.FindWithTag("Player").transform.position.x))
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)((Component)(object)this).gameObject);
		}
	}
}
