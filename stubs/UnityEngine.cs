// A plain stand-in for the Unity engine, which can't run here: the members that the game's scripts
// call, and the player loop, coroutines and scene loading that they rely on. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Component
	{
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf { get; private set; } = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			SceneManager.GetActiveScene().objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		// Each waiting coroutine with the time and the frame after which it resumes.
		internal readonly List<(IEnumerator routine, float time, int frame)> routines = new List<(IEnumerator, float, int)>();

		// As in Unity, the routine runs at once up to its first yield.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), Time.frameCount));
		}
	}

	// The engine's frame: the host calls it once a frame with the frame's seconds.
	public static class PlayerLoop
	{
		public static void RunFrame(float seconds)
		{
			Time.time += seconds * Time.timeScale;
			Time.frameCount++;
			var scene = SceneManager.GetActiveScene();
			var behaviours = scene.GetRootGameObjects().Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
			foreach (var behaviour in behaviours)
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, "Update");
			}
			foreach (var behaviour in behaviours)
				foreach (var waiting in behaviour.routines.ToList())
					if (scene == SceneManager.GetActiveScene() && waiting.frame < Time.frameCount && waiting.time <= Time.time)
					{
						behaviour.routines.Remove(waiting);
						behaviour.StartCoroutine(waiting.routine);
					}
		}

		// Start and Update are private in the scripts: Unity finds them by name.
		static void Call(MonoBehaviour behaviour, string name) =>
			behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation
	{
		public bool isDone => true;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static int frameCount;
	}

	// Kept in a small text file in the working directory, a "key=value" line each.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read() => File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			var values = Read();
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit() => quitting?.Invoke();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AudioSource : Component
	{
		public bool mute;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animation : Component
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public class Scene
	{
		internal readonly List<GameObject> objects = new List<GameObject>();
		public int buildIndex { get; internal set; }

		public GameObject[] GetRootGameObjects() => objects.ToArray();
	}

	public static class SceneManager
	{
		static Scene active = new Scene();
		// The host's hook that builds the scene with the given build index.
		public static Action<int> sceneBuilder;

		public static Scene GetActiveScene() => active;

		// Drops the current scene's objects, and their coroutines with them.
		public static void LoadScene(int sceneBuildIndex)
		{
			active = new Scene { buildIndex = sceneBuildIndex };
			sceneBuilder?.Invoke(sceneBuildIndex);
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			LoadScene(sceneBuildIndex);
			return new AsyncOperation();
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
