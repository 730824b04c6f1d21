/*
 * Schedules destruction of its own game object, DestroyTime seconds later, on every Update frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DestroyMe : MonoBehaviour
{
	public int DestroyTime;

	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, DestroyTime);
	}

	public virtual void Main()
	{
	}
}
