using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene as the example builds it, with fresh PlayerPrefs and static state, and plays it.</summary>
public static class Play
{
	static readonly Dictionary<FieldInfo, object> initial = typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Static).ToDictionary(f => f, f => f.GetValue(null));

	public static void Scene(int scene, SystemLanguage language = SystemLanguage.English, Action prefs = null)
	{
		PlayerPrefs.path = Path.GetTempFileName();
		prefs?.Invoke();
		foreach (var field in initial) field.Key.SetValue(null, field.Value);
		GameController.GameStarted = false;
		Time.timeScale = 1;
		Engine.quit = false;
		Application.systemLanguage = language;
		UnityEngine.Random.seed = 7;
		Scenes.Register();
		Engine.LoadNow(scene);
		Engine.Frame();
	}

	public static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

	public static bool Drawn(string text) => Engine.gui.Any(g => g.text == text);

	public static void Click(string button)
	{
		var rect = Engine.gui.First(g => g.kind == "button" && g.text == button).rect;
		Engine.Frame(clickAt: new Vector2(rect.x + 1, rect.y + 1));
	}

	/// <summary>Spawns a prefab away from the bird, lets it start, then puts it on the bird.</summary>
	public static GameObject Catch(GameObject prefab)
	{
		var copy = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(3, 3, 0), Quaternion.identity);
		Engine.Frame();
		copy.transform.position = Find("Bird").transform.position;
		Engine.Frame();
		return copy;
	}

	/// <summary>A generated obstacle column put on the bird: with its cloud, or with its clouds hidden so that only the score box is hit.</summary>
	public static void Column(bool cloud)
	{
		var pipe = Find("GameController").GetComponent<PipeGenerator>().PipePrefab;
		var copy = (GameObject)UnityEngine.Object.Instantiate(pipe, new Vector3(3, 3, 0), Quaternion.identity);
		Engine.Frame();
		Engine.Frame();
		var shown = Engine.objects.First(o => o.tag == "Obstacle" && o.activeSelf && o.transform.parent == copy.transform);
		if (!cloud) shown.SetActive(false);
		copy.transform.position += Find("Bird").transform.position - shown.transform.position;
		Engine.Frame();
	}
}
