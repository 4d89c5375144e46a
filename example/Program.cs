// Does the Unity player's part on the stand-in engine: builds the scenes, presses the buttons that
// standard input names, a line each, and runs the frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static class Player
{
	public static void Main()
	{
		var quit = false;
		Application.quitting += () => quit = true;
		LoadMenu();
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line));
	}

	public static void LoadMenu()
	{
		SceneManager.sceneBuilder = Build;
		SceneManager.LoadScene(1);
	}

	// Scene 1 is the main menu, scenes 2 to 6 the levels.
	static void Build(int index)
	{
		if (index == 1)
		{
			var menu = new GameObject("menu").AddComponent<MainMenu>();
			foreach (var field in typeof(MainMenu).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			{
				var panel = new GameObject(field.Name);
				panel.SetActive(field.Name == "main" || field.Name == "camera" || field.Name.StartsWith("lock"));
				field.SetValue(menu, panel);
			}
			menu.camera.AddComponent<AudioSource>();
			return;
		}
		var bike = new GameObject("bike").AddComponent<bicycle>();
		new GameObject("forward").AddComponent<moveforward>().BikeController = bike;
		new GameObject("brake").AddComponent<brake>().BikeController = bike;
		new GameObject("restart").AddComponent<SceneRestarter>();
	}

	public static GameObject Find(string name) => SceneManager.GetActiveScene().GetRootGameObjects().First(o => o.name == name);

	// A button's method name, "down NAME", "up NAME" or "wait SECONDS"; then one frame, and the
	// active objects with their components' true bool fields.
	public static string Run(string line)
	{
		var words = line.Split(' ');
		if (words[0] == "wait")
		{
			var frames = float.Parse(words[1]) * 60;
			for (var frame = 0; frame < frames; frame++)
				PlayerLoop.RunFrame(1 / 60f);
		}
		else if (words[0] == "down")
			Find(words[1]).GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
		else if (words[0] == "up")
			Find(words[1]).GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
		else
			foreach (var script in SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.GetComponents<MonoBehaviour>()))
				script.GetType().GetMethod(line, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes)?.Invoke(script, null);
		PlayerLoop.RunFrame(1 / 60f);
		var scene = SceneManager.GetActiveScene();
		return "scene " + scene.buildIndex + ":" + string.Concat(scene.GetRootGameObjects().Where(o => o.activeSelf).Select(o => " " + o.name + Flags(o)));
	}

	static string Flags(GameObject o)
	{
		var set = o.GetComponents<Component>().SelectMany(c => c.GetType().GetFields().Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(c)).Select(f => f.Name));
		return set.Any() ? "[" + string.Join(",", set) + "]" : "";
	}
}
