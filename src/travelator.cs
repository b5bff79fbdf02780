/*
 * Starts hidden and becomes visible once the Player is less than 150 units before it on x; it is
 * never hidden again. It is destroyed once the Player is 30 or more units past it.
 */
using System;
using UnityEngine;

[Serializable]
public class travelator : MonoBehaviour
{
	public virtual void Start()
	{
		renderer.enabled = false;
	}

	public virtual void Update()
	{
		ShowObstacle();
		destroySelf();
	}

	public virtual void destroySelf()
	{
		if (!(transform.position.x + 30 > GameObject.FindWithTag("Player").transform.position.x))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void ShowObstacle()
	{
		if (!(GameObject.FindWithTag("Player").transform.position.x + 150 <= transform.position.x))
		{
			renderer.enabled = true;
		}
	}
}
