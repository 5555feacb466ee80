// Stand-in for the iTween tween plug-in: no animation runs. MoveTo sets the given x, y or z of the
// local position at once, MoveFrom and FadeFrom leave the object where it is; then each sends
// "oncomplete", when given, to "oncompletetarget" (else to the object itself).
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeOutCubic }

	// Keys match ignoring case.
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		var p = target.transform.localPosition;
		if (args.Contains("x")) p.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) p.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) p.z = Convert.ToSingle(args["z"]);
		target.transform.localPosition = p;
		Complete(target, args);
	}

	public static void MoveFrom(GameObject target, Hashtable args) => Complete(target, args);

	public static void FadeFrom(GameObject target, Hashtable args) => Complete(target, args);

	static void Complete(GameObject target, Hashtable args)
	{
		if (args.Contains("oncomplete"))
			((GameObject)(args["oncompletetarget"] ?? target)).SendMessage((string)args["oncomplete"]);
	}
}
