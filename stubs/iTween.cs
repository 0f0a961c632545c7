// A small working replacement for the iTween tweening asset: MoveTo slides an object to "position"
// over "time" seconds of game time, without easing, then sends "oncomplete" by name.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		easeOutBack,
		easeOutBounce,
		linear
	}
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Engine.StartCoroutine(iTween.Move(target, args));
	}
	/// <summary>
	/// The message goes to "oncompletetarget", or to the moved object when none is given.
	/// </summary>
	private static IEnumerator Move(GameObject target, Hashtable args)
	{
		Vector3 from = target.position;
		Vector3 to = (Vector3)args["position"];
		float time = Convert.ToSingle(args["time"]);
		for (float done = 0f; done < time; )
		{
			yield return null;
			done += Time.deltaTime;
			target.position = Vector3.Lerp(from, to, Math.Min(done / time, 1f));
		}
		if (args["oncomplete"] != null)
		{
			GameObject receiver = (GameObject)(args["oncompletetarget"] ?? target);
			receiver.SendMessage((string)args["oncomplete"]);
		}
	}
}
