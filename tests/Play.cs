using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine and GameManager keep statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays as a player does, through the start's scenes and actions, from a fresh load with the
/// GameManager statics of a new round.
/// </summary>
public abstract class Play
{
	readonly StringWriter printed = new StringWriter();

	protected Play()
	{
		Console.SetOut(printed);
		GameManager.itemCount = 1;
		GameManager.iterations = 1;
		GameManager.cashCount = 0;
		GameManager.totalDrags = 0;
		GameManager.flag = false;
		GameManager.coinsSum = 0;
		GameManager.totalServedCustomers = 0;
		GameManager.pauseFlag = true;
		GameManager.timeResumeFlag = false;
		GameManager.Instance.itemCountIterator = 0;
	}

	protected string Printed => printed.ToString();

	/// <summary>Scene 0, where the music starts, then the given scene.</summary>
	protected static void Open(int scene, int seed = 1)
	{
		Player.Start(seed);
		Engine.Step();
		if (scene != 0) {
			Engine.Load(scene);
			Engine.Step();
		}
	}

	protected static void Do(params string[] actions)
	{
		foreach (var action in actions)
			Player.Do(action);
	}

	protected static void Drag(string item, string onto) => Do("press " + item, "over " + onto, "release");

	protected static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

	protected static T Get<T>(string name) where T : class => Find(name).GetComponent<T>();

	protected static bool Clickable(string name) => Get<tk2dButton>(name).enabled;

	protected static string Text(string name) => Get<Text>(name).text;

	protected static int Grid => shoppingScene.instance.gridNumber;

	/// <summary>The counter, after a shopping scene whose grid the seed picks.</summary>
	protected static void OpenCounter(int seed = 1)
	{
		Open(2, seed);
		Engine.Load(3);
		Engine.Step();
	}

	/// <summary>Clicks the keys of item N's name.</summary>
	protected static void Type(int item)
	{
		foreach (char c in Scenes.Item(Grid, item).name)
			Do("click " + (c == ' ' ? "space" : c.ToString()));
	}

	/// <summary>Types, searches and adds item N, then drops it in the bag.</summary>
	protected static void Serve(int item)
	{
		Do("wait 1.1");
		Type(item);
		Do("click enterKey", "wait 2.1", "click addBtn", "wait 1.1");
		Drag("selected" + item, "shoppingbagBack");
	}

	/// <summary>All five items served, their prices typed on the calculator and totalled.</summary>
	protected static int ServeAndTotal()
	{
		int total = 0;
		for (int i = 1; i <= 5; i++)
			Serve(i);
		for (int i = 1; i <= 5; i++) {
			int price = Scenes.Item(Grid, i).price;
			Do($"click calc{price / 10}", $"click calc{price % 10}", "click plusBtn");
			total += price;
		}
		Do("click totalBtn", "wait 1.1");
		return total;
	}

	protected static readonly (string note, string bundle)[] Notes =
		{ ("hundredRupees", "100Bundle"), ("fiftyRupees", "50Bundle"), ("tenRupees", "10Bundle"), ("fiveRupees", "5Bundle") };

	protected static int Count(string name) => Engine.Objects.Count(o => o.name == name);

	/// <summary>Each note laid out dropped on its own bundle.</summary>
	protected static void Pay()
	{
		foreach (var (note, bundle) in Notes)
			while (Engine.Objects.Any(o => o.name == note && o.GetComponent<BoxCollider>().enabled))
				Drag(note, bundle);
		Do("wait 1.1");
	}
}
