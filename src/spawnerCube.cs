/*
 * Spawns a random People prefab here, facing yaw DirectionY, at once and again after 2 s. After
 * that it spawns every 5 to 9 whole seconds, since the int Random.Range excludes its upper bound.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class spawnerCube : MonoBehaviour
{
	public Transform[] People;

	public float DirectionY;

	public virtual void Spawn(object directionY)
	{
		Instantiate(People[UnityEngine.Random.Range(0, People.Length)], transform.position, Quaternion.Euler(new Vector3(transform.eulerAngles.x, DirectionY, transform.eulerAngles.z)));
	}

	public virtual IEnumerator Start()
	{
		Spawn(DirectionY);
		yield return new WaitForSeconds(2);
		Spawn(DirectionY);
		while (true)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(5, 10));
			Spawn(DirectionY);
		}
	}
}
