// The host: does Unity's part for the game's scripts. It registers the scenes of the build settings with the
// engine stand-in, each creating its objects as the scene file would, opens the first scene and then runs the
// player's commands from standard input, one a line, until input ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>Each button: the object and the method that its click calls.</summary>
	static readonly Dictionary<string, (string target, string method)> Buttons = new()
	{
		["play"] = ("Menu", "Start_Game"),
		["exit"] = ("Menu", "Exit"),
		["load"] = ("Menu", "LoadScene"),
		["start"] = ("Starter", "StartGame"),
	};

	public static void Main(string[] args)
	{
		Open(args.Length > 0 ? args[0] : "Splash");
		for (string line; !Engine.Quit && (line = Console.ReadLine()) != null;)
			Command(line);
	}

	public static void Open(string scene)
	{
		Engine.Scenes["Splash"] = () => Obj("Splash").AddComponent<load1>();
		Engine.Scenes["Test_menu"] = Menu;
		Engine.Scenes["s0"] = () => Obj("Loading").AddComponent<scene0>();
		Engine.Scenes["Test1"] = Test1;
		Engine.Scenes["s1"] = () => Level<scenechange4>().wait = Obj("wait", false);
		Engine.Scenes["s2"] = () => Level<scenechange5>();
		Engine.Open(scene);
	}

	/// <summary>wait SECONDS, click BUTTON, enter NAME (into the trigger zone), move NAME DISTANCE (onto the rifle's ray).</summary>
	public static void Command(string line)
	{
		switch (line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			case ["wait", var seconds]:
				Engine.Run(float.Parse(seconds, CultureInfo.InvariantCulture));
				break;
			case ["click", var button]:
				var (target, method) = Buttons[button];
				GameObject.Find(target).SendMessage(method);
				break;
			case ["enter", var name]:
				GameObject.Find("Zone").SendMessage("OnTriggerEnter", GameObject.Find(name).GetComponent<Collider>());
				break;
			case ["move", var name, var distance]:
				var rifle = GameObject.Find("AssaultRifle01").transform;
				GameObject.Find(name).transform.position = rifle.position + rifle.forward * float.Parse(distance, CultureInfo.InvariantCulture);
				break;
		}
	}

	static GameObject Obj(string name, bool active = true) => new(name) { activeSelf = active };

	static GameObject Solid(string name, Vector3 position)
	{
		var solid = Obj(name);
		solid.transform.position = position;
		solid.AddComponent<Collider>();
		return solid;
	}

	static void Menu()
	{
		var menuObject = Obj("Menu");
		var intro = menuObject.AddComponent<scrpt>();
		var buttons = menuObject.AddComponent<menu>();
		intro.ads = Obj("ads");
		intro.fps = Obj("fps");
		intro.logo_pd = Obj("logo_pd", false);
		intro.present = Obj("present", false);
		intro.game_name = Obj("game_name", false);
		intro.card = Obj("card", false);
		intro.logo2 = Obj("logo2", false);
		intro.warn = Obj("warn", false);
		buttons.play = intro.play = Obj("play", false);
		buttons.exit = intro.exit = Obj("exit", false);
		buttons.wait = Obj("wait", false);
		// Set as Unity's serializer sets a private [SerializeField].
		typeof(menu).GetField("loadingText", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(buttons, Obj("loadingText").AddComponent<Text>());
		Obj("Starter").AddComponent<Start_Game>();
	}

	/// <summary>The rifle at the origin, aiming along z; Target and Wall stand off its ray.</summary>
	static void Test1()
	{
		var bot = Obj("AssaultRifle01").AddComponent<TriggerBot>();
		bot.shot = Obj("shot");
		bot.muzzFlash = Obj("muzzFlash");
		bot.shotSpawn = Obj("shotSpawn").transform;
		bot.muzzle = Obj("muzzle").transform;
		bot.fireRate = 0.25f;
		Solid("Target", new Vector3(5, 0, 0)).AddComponent<Rigidbody>();
		Solid("Wall", new Vector3(-5, 0, 0));
		Obj("Banner").AddComponent<bannerad1>();
		Level<scenechange>().wait = Obj("wait", false);
	}

	/// <summary>A level's Player (tagged) and Crate (untagged), off the rifle's ray, and its trigger zone.</summary>
	static T Level<T>() where T : Component, new()
	{
		Solid("Player", new Vector3(0, 5, 0)).tag = "Player";
		Solid("Crate", new Vector3(0, -5, 0));
		return Obj("Zone").AddComponent<T>();
	}
}
