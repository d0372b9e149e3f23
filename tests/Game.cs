using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's levels as a new start of the game would: the scripts' static flags and counters are
/// cleared, and the log the game prints is caught.
/// </summary>
public abstract class Game : IDisposable
{
	readonly TextWriter output = Console.Out;
	readonly StringWriter log = new StringWriter();

	protected Game()
	{
		foreach (var type in typeof(GameManager).Assembly.GetTypes())
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(output);
	}

	/// <summary>
	/// The log's lines without their time.
	/// </summary>
	protected string[] Lines => log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r').Substring(l.IndexOf(' ') + 1)).ToArray();

	protected bool Logged(string line) => Lines.Contains(line);

	protected int Count(string line) => Lines.Count(l => l == line);

	protected static void Play(int level) => Player.Play(Program.Levels, level);

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static bool Shown(string name) => Find(name).GetComponent<SpriteRenderer>().enabled;

	protected static void Drop(string name, string onto, float wait)
	{
		Player.Drag(name, onto);
		Player.Wait(wait);
	}
}
