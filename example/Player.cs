// The start: plays the host's part. It loads scene 0, then takes the player's actions from standard
// input, one a line, and prints what happens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	const string Usage = "actions: click NAME, press NAME, over NAME, release, key escape, wait SECONDS, show NAME";

	public static void Main(string[] args)
	{
		// Only the exact pair "--seed N" fixes the seed, e.g. "--seed 42" gives 42; any other
		// arguments fall back to the tick count, so two runs differ.
		int seed = args.Length == 2 && args[0] == "--seed" ? int.Parse(args[1]) : Environment.TickCount;
		Start(seed);
		string line;
		// Stops once Application.Quit has been called or standard input ends, when ReadLine
		// returns null.
		while (!Engine.Quitted && (line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>A fresh run with Random seeded, on scene 0.</summary>
	public static void Start(int seed)
	{
		// Reset clears the scene list, so Register must come after it; Load(0) then builds the
		// first scene registered, mainPage.
		Engine.Reset(seed);
		Scenes.Register();
		Engine.Load(0);
	}

	/// <summary>One action; a click, press, move or release takes one frame.</summary>
	public static void Do(string line)
	{
		// Only the first space splits, so "click HOT DOG" keeps "HOT DOG" as the name; an empty
		// line leaves words[0] empty and prints the usage.
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "click":
			Act(name, o => o.GetComponent<tk2dButton>()?.enabled == true, o => o.GetComponent<tk2dButton>().Click());
			break;
		case "press":
			Act(name, Engine.Clickable, Engine.Press);
			break;
		case "over":
			// Say returns true, so with nothing held only "nothing is held" is printed and Act
			// adds no "not enabled".
			Act(name, o => true, o => Engine.MoveOver(o) || Say("nothing is held"));
			break;
		case "release":
			if (!Engine.Release())
				Say("nothing is held");
			break;
		case "key" when name == "escape":
			Engine.HoldKey(KeyCode.Escape);
			// These cases return: the key and the wait run their own frames, and show and the
			// usage take none.
			return;
		case "wait":
			Engine.Wait(float.Parse(name, CultureInfo.InvariantCulture));
			return;
		case "show":
			Show(name);
			return;
		default:
			Say(Usage);
			return;
		}
		// Reached only by click, press, over and release, and the frame runs even when the action
		// failed.
		Engine.Step();
	}

	/// <summary>Acts on the first active object of that name that can take the action, one with an enabled collider first.</summary>
	static void Act(string name, Func<GameObject, bool> usable, Func<GameObject, bool> act)
	{
		var found = Engine.Objects.Where(o => o.name == name && o.activeInHierarchy).ToList();
		// OrderByDescending puts clickable objects first and is stable, so ties keep creation
		// order.
		var target = found.Where(usable).OrderByDescending(Engine.Clickable).FirstOrDefault();
		if (found.Count == 0)
			Say("no such active object: " + name);
		else if (target == null || !act(target))
			Say("not enabled: " + name);
	}

	static bool Say(string text)
	{
		Console.WriteLine(text);
		return true;
	}

	static void Show(string name)
	{
		// Unlike Act, this looks at inactive objects too and takes the first one made.
		var o = Engine.Objects.FirstOrDefault(x => x.name == name);
		if (o == null) {
			Say("no such object: " + name);
			return;
		}
		var t = o.transform;
		Say($"{name}: active={o.activeInHierarchy} tag={o.tag} position={t.position} scale={t.localScale} rotation={t.localEulerAngles.z:0.###}");
		foreach (var c in o.GetComponents<Component>())
			Say("  " + Describe(c));
	}

	static string Describe(Component c) => c switch {
		Text t => $"Text enabled={t.enabled} text=\"{t.text}\"",
		Image i => $"Image enabled={i.enabled} alpha={i.color.a:0.###} fill={i.fillAmount:0.###}",
		SpriteRenderer r => $"SpriteRenderer enabled={r.enabled} sprite={r.sprite?.name} alpha={r.color.a:0.###}",
		Animator a => $"Animator enabled={a.enabled} triggers=[{string.Join(", ", a.firedTriggers)}]",
		AudioSource s => $"AudioSource playing={s.isPlaying}",
		ParticleSystem p => $"ParticleSystem playing={p.isPlaying}",
		Camera m => $"Camera aspect={m.aspect:0.###}",
		Renderer r => $"{r.GetType().Name} enabled={r.enabled}",
		Collider k => $"{k.GetType().Name} enabled={k.enabled}",
		Behaviour b => $"{b.GetType().Name} enabled={b.enabled}",
		_ => c.GetType().Name,
	};
}
