// Stand-in for the iTween asset package: MoveTo puts its target at the end value once "time"
// seconds of scaled time have passed, then sends "oncomplete". No easing and no frames between.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { spring }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().StartCoroutine(Move(target, args));
	}

	static IEnumerator Move(GameObject target, Hashtable args)
	{
		yield return new WaitForSeconds((float)args["time"]);
		Vector3 end = target.transform.position;
		if (args.Contains("x"))
			end.x = (float)args["x"];
		if (args.Contains("y"))
			end.y = (float)args["y"];
		if (args["islocal"] is true)
			target.transform.localPosition = end;
		else
			target.transform.position = end;
		string oncomplete = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(oncomplete))
			((GameObject)(args["onCompleteTarget"] ?? target)).SendMessage(oncomplete);
	}
}
