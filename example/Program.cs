// The start: an example host doing the engine's part. It lays each level's blank placeholders (the objects the
// scripts find, with the scripts, their inspector fields, the buttons and the scenes' initial states), then plays
// the commands read from standard input: tap NAME [DX DY], drag NAME ONTO, wait SECONDS.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The levels in build order.
	/// </summary>
	public static readonly Action[] Levels = { Loading, Menu, Selection, Mixing, Cutting, Frying, Decorating, Eating };

	/// <summary>
	/// Main starts play at the level index given as the first argument, counted in Levels (0 is
	/// Loading, 7 is Eating), then reads one command per line until the input ends or a script
	/// quits.
	/// </summary>
	public static void Main(string[] args)
	{
		Player.Play(Levels, args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		// HasQuit is checked before each read, so no further line is consumed once
		// Application.Quit has run during the previous command's frames.
		while (!Player.HasQuit && (line = Console.ReadLine()) != null)
		{
			// Runs of spaces collapse, so a blank line gives no words, matches no branch and is
			// skipped without a message.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float dx, dy;
			if (words.Length == 2 && words[0] == "wait" && Number(words[1], out dx))
				Player.Wait(dx);
			else if (words.Length > 3 && words[0] == "tap" && Number(words[^2], out dx) && Number(words[^1], out dy))
				Player.Tap(string.Join(" ", words[1..^2]), dx, dy);
			else if (words.Length > 1 && words[0] == "tap")
				Player.Tap(string.Join(" ", words[1..]));
			else if (words.Length == 3 && words[0] == "drag")
				Player.Drag(words[1], words[2]);
			else if (words.Length > 0)
				Console.WriteLine("unknown command");
		}
	}

	static bool Number(string word, out float value)
	{
		// The invariant culture makes "0.5" parse the same on any system locale.
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Loading()
	{
		Script<loading>("loading");
		Hidden("1", "2", "3");
		Script<BgSoundScript>("music");
		var clicks = Script<Click_Particle_Script>("clicks").transform;
		// Both click objects are parented under "clicks", so if that object is kept across loads,
		// Player.Load keeps them too.
		Place("Click_Particale").transform.parent = clicks;
		Place("Click_1").transform.parent = clicks;
	}

	static void Menu()
	{
		var menu = Script<mainmenua>("mainmenua");
		menu.panel = Inactive("panel");
		menu.on = Inactive("on");
		menu.off = Place("off");
		menu.noticeboard = Place("noticeboard");
		Place("tk2dCamera").AddComponent<AudioListener>().enabled = false;
		Place("Left", -6f, 2.92f);
		Place("Right", 6f, 2.95f);
		Hidden("lllooo", "Logo");
		var play = Button("Play", menu, "Next", true).gameObject.AddComponent<shake>();
		play.time = 1;
		play.strengt = 0.5f;
		play.vibrato = 10;
		play.randomness = 90f;
		Buttons(menu, "rate", "more", "Exit", "Son", "Soff", "resume", "quit");
	}

	static void Selection()
	{
		var choice = Script<selection>("selection");
		// The sprite renderer is made on first request and then set fully transparent, and the
		// button starts disabled.
		Button("meva", choice, "meva", false).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		Place("lock");
		Buttons(choice, "chocolate");
	}

	static void Mixing()
	{
		var scene = Script<scene1>("scene1");
		scene.Panel = Inactive("Panel");
		Buttons(scene, "Next", "Pause", "home", "restart", "resume");
		Target<bowlcollider>("bowl", 0f, 0f);
		Hidden("hand", "hand1", "hand2", "hand3", "flour1", "baking1", "milkfell", "waterfell", "eggb", "eggb1", "ee1", "ee2", "blender1");
		Hidden("1", "2", "3", "4", "5", "6", "7", "8");
		Props("flourppp", "bakingppp", "saltppp", "sugarppp", "sugar1", "milk1", "jug1", "butter1", "butter2", "butter3", "flower_partical", "comp_part");
		// Each layer starts at zero width and height.
		foreach (string layer in new[] { "flourlayer", "bakinglayer", "saltlayer", "sugarlayer", "milklayer", "waterlayer" })
			Place(layer).transform.localScale = new Vector3(0f, 0f, 1f);
		Draggable("flour", -4.5f, -3f);
		Place("baking", -3f, -3f);
		Draggable("salt", -1.5f, -3f);
		Place("sugar", 0f, -3f);
		Draggable("milk", 1.5f, -3f);
		Place("jug", 3f, -3f);
		Place("plate", 4.5f, -3f);
		Draggable("blender", 4.5f, 3f);
		Button("e1", scene, "e1", false).transform.position = new Vector3(-4.5f, 3f, 0f);
		Button("e2", scene, "e2", false).transform.position = new Vector3(-3f, 3f, 0f);
	}

	static void Cutting()
	{
		var scene = Script<Scene2>("Scene2");
		scene.Panel = Inactive("Panel");
		Buttons(scene, "Next", "Pause", "home", "restart", "resume");
		Target<donutcollider>("dough", 0f, 0f);
		Draggable("roll", -3f, -3f);
		// The cut button starts disabled, above the other pieces at y 8, and can also be dragged.
		var cut = Button("cut", scene, "cutting", false).gameObject;
		cut.transform.position = new Vector3(0f, 8f, 0f);
		cut.AddComponent<Drag>();
		Hidden("2", "3", "4", "hand", "donut", "donut1", "donut2", "donut3");
		Props("1", "flower_partical", "comp_part");
	}

	static void Frying()
	{
		var scene = Script<Scene3>("Scene3");
		scene.Panel = Inactive("Panel");
		Buttons(scene, "Next", "Pause", "home", "restart", "resume");
		// A disabled collider receives no presses and takes part in no triggers until a script
		// enables it.
		Target<oilcollider>("oil", 0f, 0f).enabled = false;
		Target<objectcollider>("GameObject", 1.5f, 3f).enabled = false;
		Place("cover", -0.02f, -2.71f);
		Button("b2", scene, "open", true);
		Button("b1", scene, "on", false);
		string[] donuts = { "donut", "donut1", "donut2", "donut3" };
		// The raw donuts sit at x -3.5 with y -1.5, 0, 1.5 and 3 for i 0 to 3; each has a
		// transparent "baked" counterpart ("donut2" becomes "baked2").
		for (int i = 0; i < donuts.Length; i++)
		{
			Draggable(donuts[i], -3.5f, 1.5f * i - 1.5f);
			Place(donuts[i].Replace("donut", "baked")).AddComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		}
		Hidden("hand", "hand1", "hand2", "hand3");
		Props("flower_partical", "comp_part");
	}

	static void Decorating()
	{
		var scene = Script<Scene4>("Scene4");
		scene.panel = Inactive("panel");
		scene.panel1 = Inactive("panel1");
		scene.panel2 = Inactive("panel2");
		scene.panel3 = Inactive("panel3");
		scene.P1 = Inactive("P1");
		scene.P2 = Inactive("P2");
		var donut = Place("Decorates").transform;
		// The 16 hidden toppings and "topping" are parented under "Decorates".
		foreach (var part in Hidden(Toppings()).Append(Place("topping"))) part.transform.parent = donut;
		Props("comp_part");
		Buttons(scene, "Next", "Pause", "home", "restart", "resume", "home2", "restart2", "rateus2", "chocolate", "layer", "dryfruit", "donut");
		Buttons(scene, Toppings());
	}

	static void Eating()
	{
		var scene = Script<LastScene>("LastScene");
		scene.panel = Inactive("panel");
		Hidden("1star", "2star", "1star1", "Text");
		Props("hit");
		var mask = Place("DepthMask");
		mask.transform.position = new Vector3(0f, 0f, -1f);
		mask.AddComponent<MeshRenderer>().enabled = false;
		Buttons(scene, "eat", "home", "home2", "rateus");
		// Played on its own, the level has no donut kept from the decorating level.
		if (GameObject.Find("Decorates") == null) Place("Decorates");
	}

	static string[] Toppings()
	{
		// Gives 16 names in this order: choco1 to choco4, then layer1 to layer4, meva1 to meva4
		// and donut1 to donut4.
		return new[] { "choco", "layer", "meva", "donut" }.SelectMany(part => Enumerable.Range(1, 4).Select(i => part + i)).ToArray();
	}

	static GameObject Place(string name, float x = 0f, float y = 0f)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	static void Props(params string[] names)
	{
		foreach (string name in names) Place(name);
	}

	static GameObject[] Hidden(params string[] names)
	{
		// ToArray places every object before any renderer is added, and the array is what
		// Decorating parents.
		var sprites = names.Select(name => Place(name)).ToArray();
		foreach (var sprite in sprites) sprite.AddComponent<SpriteRenderer>().enabled = false;
		return sprites;
	}

	/// <summary>
	/// Scripts get inactive objects through fields, because GameObject.Find skips them and their
	/// behaviours get no Start or Update.
	/// </summary>
	static GameObject Inactive(string name)
	{
		var go = Place(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// While a level is being laid, Awake is held back until Player.Load has run the whole level
	/// method, so fields assigned right after this call are already set when Awake runs.
	/// </summary>
	static T Script<T>(string name) where T : MonoBehaviour
	{
		return Place(name).AddComponent<T>();
	}

	static BoxCollider Target<T>(string name, float x, float y) where T : MonoBehaviour
	{
		var go = Place(name, x, y);
		go.AddComponent<T>();
		// The collider has the default 1 by 1 size for presses and trigger overlaps.
		return go.AddComponent<BoxCollider>();
	}

	static void Draggable(string name, float x, float y)
	{
		Place(name, x, y).AddComponent<Drag>();
	}

	static tk2dButton Button(string name, MonoBehaviour target, string message, bool on)
	{
		var button = Place(name).AddComponent<tk2dButton>();
		button.targetObject = target.gameObject;
		button.messageName = message;
		button.enabled = on;
		return button;
	}

	/// <summary>
	/// The buttons no script finds, named after their message plus " button".
	/// </summary>
	static void Buttons(MonoBehaviour target, params string[] messages)
	{
		// "Next" becomes the object "Next button", so the host types "tap Next button"; "home" and
		// "home2" are separate buttons.
		foreach (string message in messages) Button(message + " button", target, message, true);
	}
}
