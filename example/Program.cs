// The start: does the engine's part for one level of the garden, built in code from the real
// scripts, and prints what the engine stand-in's screen shows, the log, the sounds and the level asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Host.Reset();

GameObject Make(string name, string tag, float x, float z, params Type[] components)
{
	var g = new GameObject(name) { tag = tag };
	g.transform.position = new Vector3(x, 0, z);
	foreach (var type in components)
		g.AddComponent(type);
	return g;
}

GameObject Prefab(string name)
{
	var g = new GameObject(name);
	g.SetActiveRecursively(false);
	return g;
}

// The HUD, the level clock with the machine gun, and a checkpoint at the start.
var hud = Make("hud", "gui", 0, 0, typeof(gui)).GetComponent<gui>();
var level = Make("level", "Untagged", 0, 30, typeof(finishtime)).GetComponent<finishtime>();
level.theExplosion = Prefab("explosion");
Make("machinegun2012", "Untagged", 0, -5, typeof(machinegun)).GetComponent<machinegun>().bullet = Prefab("bullet");
var checkpoint = Make("checkpoint", "Untagged", 0, 0, typeof(CheckPoint)).GetComponent<CheckPoint>();
checkpoint.firstPt = checkpoint;

// A caterpillar that goes for the bad fruit.
var badFruit = Make("bad fruit", "fruit", 3, 8, typeof(Collider), typeof(AudioSource), typeof(fruitcolliderbad));
var bad = badFruit.GetComponent<fruitcolliderbad>();
bad.fruit = badFruit;
bad.damage = 2;
bad.deathSound2 = new AudioClip { name = "bite" };
bad.pickup1 = Prefab("pickup");
var raupe = Make("raupe", "Player", 0, 0, typeof(Animation), typeof(AudioSource), typeof(CharacterController), typeof(raupe_status2), typeof(enemy_attack));
raupe.GetComponent<enemy_attack>().idleTime = 0.5f;
raupe.GetComponent<enemy_attack>().attackSound = new AudioClip { name = "raupe attack" };

// A beetle that hunts the cursor, which lies on the fruit it is after.
var beetleFruit = Make("beetle fruit", "Untagged", -4, 10, typeof(Collider), typeof(beetlecollider));
beetleFruit.GetComponent<beetlecollider>().damage = 1;
beetleFruit.GetComponent<Collider>().size = new Vector3(4, 1, 4);
Make("cursor", "Cursor", -4, 10);
var beetle = Make("beetle", "enemy", -4, 0, typeof(Animation), typeof(AudioSource), typeof(CharacterController), typeof(beetle_state), typeof(EBunny_AIController));
beetle.GetComponent<EBunny_AIController>().idleTime = 0.5f;
beetle.GetComponent<EBunny_AIController>().attackSound = new AudioClip { name = "beetle attack" };

// The engine's physics: a trigger hears OnTriggerEnter once, when a mover's box first meets it.
var triggers = new[] { (badFruit, raupe), (beetleFruit, beetle) };
var entered = new HashSet<GameObject>();
var sources = new[] { badFruit, raupe, beetle }.Select(g => g.GetComponent<AudioSource>()).ToList();
bool Meet(Bounds a, Bounds b) =>
	Mathf.Abs(a.center.x - b.center.x) <= a.extents.x + b.extents.x && Mathf.Abs(a.center.z - b.center.z) <= a.extents.z + b.extents.z;

for (int frame = 1; frame <= 250; frame++)
{
	Host.Frame(0.02f);
	foreach (var (trigger, mover) in triggers)
		if (trigger && mover && !entered.Contains(trigger) && Meet(trigger.GetComponent<Collider>().bounds, mover.GetComponent<Collider>().bounds))
		{
			entered.Add(trigger);
			Console.WriteLine($"{Time.time:0.00} s: {mover.name} enters {trigger.name}");
			trigger.SendMessage("OnTriggerEnter", mover.GetComponent<Collider>());
		}
}

Console.WriteLine($"\nAfter {Time.time:0.00} s the screen shows:");
Host.gui.ForEach(line => Console.WriteLine("  " + line));
Console.WriteLine($"health {hud.health}, caterpillar scale {raupe.transform.localScale.x}, bad fruit {(badFruit ? "left" : "eaten")}, pickup {(GameObject.Find("pickup(Clone)") ? "shown" : "none")}");
Console.WriteLine("Log:");
Host.log.Distinct().ToList().ForEach(line => Console.WriteLine("  " + line));
Console.WriteLine("Sounds:");
foreach (var source in sources)
	Console.WriteLine($"  {source.name}: {string.Join(", ", source.played.Select(clip => clip.name))}");
Console.WriteLine("Level asked for: " + (Host.levelAsked ?? "none"));
