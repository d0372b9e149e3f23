// Stand-in for the engine's player loop and input (not a Unity API): it lays a level's placeholders, runs
// frames of simulated time and turns a host's taps, drags and waits into mouse input for the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Player
{
	static GameObject pressed;

	public static bool HasQuit => Engine.quit;

	/// <summary>
	/// Starts afresh, with no objects at time 0, at the given level of the host's levels in build order.
	/// </summary>
	public static void Play(Action[] levels, int level)
	{
		Engine.objects.Clear();
		Engine.routines.Clear();
		Engine.motions.Clear();
		Engine.frame = 0;
		Engine.quit = false;
		Engine.levels = levels;
		Load(level);
	}

	public static void Wait(float seconds)
	{
		for (int i = Engine.Frames(seconds); i > 0; i--) Frame(null);
	}

	/// <summary>
	/// The mouse at the object's position plus (dx, dy): press, a frame, release, a frame.
	/// </summary>
	public static void Tap(string name, float dx = 0f, float dy = 0f)
	{
		var go = Named(name);
		if (go == null) return;
		Input.mousePosition = go.transform.position + new Vector3(dx, dy, 0f);
		Frame(() => Press(go));
		Frame(() => Mouse("OnMouseUp"));
	}

	/// <summary>
	/// Press on the object, a frame, the mouse to the other's position, a frame, release, a frame.
	/// </summary>
	public static void Drag(string name, string onto)
	{
		GameObject go = Named(name), target = Named(onto);
		if (go == null || target == null) return;
		Input.mousePosition = go.transform.position;
		Frame(() => Press(go));
		Frame(() =>
		{
			Input.mousePosition = target.transform.position;
			Mouse("OnMouseDrag");
		});
		Frame(() => Mouse("OnMouseUp"));
	}

	static GameObject Named(string name)
	{
		var go = GameObject.Find(name);
		if (go == null) Console.WriteLine("no object " + name);
		return go;
	}

	/// <summary>
	/// A press reaches the object only while it has an enabled collider.
	/// </summary>
	static void Press(GameObject go)
	{
		Input.down = true;
		pressed = go.components.OfType<Collider>().Any(c => c.enabled) ? go : null;
		Mouse("OnMouseDown");
	}

	static void Mouse(string message)
	{
		if (pressed != null && !pressed.destroyed) Engine.Send(pressed, message);
	}

	/// <summary>
	/// One frame: Start for new behaviours, mouse, Update and tweens, due invokes and coroutines,
	/// triggers, then destruction and a pending level load.
	/// </summary>
	static void Frame(Action mouse)
	{
		Engine.frame++;
		foreach (var behaviour in Live().Where(b => !b.started && b.enabled))
		{
			behaviour.started = true;
			Engine.Call(behaviour, "Start");
		}
		mouse?.Invoke();
		foreach (var behaviour in Live().Where(b => b.started && b.enabled)) Engine.Call(behaviour, "Update");
		Input.down = false;
		foreach (var motion in Engine.motions.ToArray().Where(m => !m.owner.destroyed))
			motion.step(Math.Min(1f, (float)(Engine.frame - motion.start) / motion.frames));
		Engine.motions.RemoveAll(m => m.owner.destroyed || Engine.frame - m.start >= m.frames);
		foreach (var routine in Engine.routines.Where(r => r.due <= Engine.frame).ToArray())
			if (!routine.owner.dead) Engine.Resume(routine);
		Engine.routines.RemoveAll(r => r.owner.dead);
		Triggers();
		foreach (var go in Engine.objects) go.components.RemoveAll(c => c.destroyed);
		Engine.objects.RemoveAll(o => o.destroyed);
		if (Engine.pendingLevel >= 0) Load(Engine.pendingLevel);
	}

	static List<MonoBehaviour> Live()
	{
		return Engine.objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
	}

	/// <summary>
	/// Two enabled boxes that overlap now and did not the frame before, one of them having moved, send
	/// OnTriggerEnter to both objects.
	/// </summary>
	static void Triggers()
	{
		var boxes = Engine.objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();
		for (int i = 0; i < boxes.Count; i++)
			for (int j = i + 1; j < boxes.Count; j++)
			{
				BoxCollider a = boxes[i], b = boxes[j];
				if (!a.enabled || !b.enabled || a.destroyed || b.destroyed || a.gameObject == b.gameObject) continue;
				Vector3 now = a.transform.position, other = b.transform.position;
				Vector3 before = a.last ?? now, otherBefore = b.last ?? other;
				if (Overlap(now, other, a.size, b.size) && !Overlap(before, otherBefore, a.size, b.size) && !(now.Equals(before) && other.Equals(otherBefore)))
				{
					Engine.Send(a.gameObject, "OnTriggerEnter", b);
					Engine.Send(b.gameObject, "OnTriggerEnter", a);
				}
			}
		foreach (var box in boxes) box.last = box.transform.position;
	}

	static bool Overlap(Vector3 p, Vector3 q, Vector3 size, Vector3 otherSize)
	{
		return Math.Abs(p.x - q.x) < (size.x + otherSize.x) / 2f && Math.Abs(p.y - q.y) < (size.y + otherSize.y) / 2f;
	}

	/// <summary>
	/// Every object not kept leaves, then the level's placeholders are laid and woken.
	/// </summary>
	static void Load(int level)
	{
		Engine.pendingLevel = -1;
		foreach (var go in Engine.objects.Where(o => !Engine.Line(o).Any(g => g.kept))) go.destroyed = true;
		Engine.objects.RemoveAll(o => o.destroyed);
		Application.loadedLevel = level;
		Engine.Log("level " + level + " loaded");
		int first = Engine.objects.Count;
		Engine.laying = true;
		Engine.levels[level]();
		Engine.laying = false;
		foreach (var behaviour in Engine.objects.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			Engine.Call(behaviour, "Awake");
	}
}
