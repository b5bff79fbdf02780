/*
 * Destroys this object once the Player is 30 or more units past it on x.
 */
using System;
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
		if (!(transform.position.x + 30 > GameObject.FindWithTag("Player").transform.position.x))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
