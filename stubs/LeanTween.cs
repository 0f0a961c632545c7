// A small working replacement for the LeanTween asset's delayedCall.
using System;
using System.Collections;
using UnityEngine;

public class LeanTween
{
	/// <summary>
	/// Runs the action after that much game time.
	/// </summary>
	public static void delayedCall(float delay, Action action)
	{
		Engine.StartCoroutine(LeanTween.Wait(delay, action));
	}
	private static IEnumerator Wait(float delay, Action action)
	{
		yield return new WaitForSeconds(delay);
		action();
	}
}
