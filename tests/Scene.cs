global using UnityEngine;
global using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene and builds its objects as a level would.</summary>
public abstract class Scene
{
	protected Scene() => Host.Reset();

	protected static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>An inactive object to copy, as a prefab is.</summary>
	protected static GameObject Prefab(string name)
	{
		var g = Obj(name);
		g.SetActiveRecursively(false);
		return g;
	}

	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 0.001f; t += 0.02f)
			Host.Frame(0.02f);
	}

	protected static void Touch(float x, float y, TouchPhase phase = TouchPhase.Began) =>
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
}
