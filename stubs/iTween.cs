// Stand-in for iTween (global class): MoveTo, RotateTo and ScaleTo read x, y, z, time (1 s when absent) and
// move the value linearly from where it is to the target over simulated time; a new tween of the same kind on
// an object replaces the running one. Placeholders lie flat, so islocal changes nothing.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear
	}

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		To(target, args, "moves", target.transform.position, v => target.transform.position = v);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		To(target, args, "turns", target.transform.eulerAngles, v => target.transform.eulerAngles = v);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		To(target, args, "scales", target.transform.localScale, v => target.transform.localScale = v);
	}

	static void To(GameObject target, Hashtable args, string kind, Vector3 from, Action<Vector3> set)
	{
		var to = new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
		Engine.Log(target.name + " " + kind + " to " + to);
		Engine.Tween(target, kind, Get(args, "time", 1f), p => set(p < 1f ? from + (to - from) * p : to));
	}

	static float Get(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}
}
