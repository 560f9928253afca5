// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI) and for the phone app's Android activity
// (its ad, billing and platform SDK), neither of which is here: only the members that src/ and the example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
	public class Object
	{
		public string name;
		// As in the engine, a script made with new, never added to an object, compares equal to null.
		protected virtual bool alive { get { return true; } }
		public static bool operator ==(Object a, Object b) { return a is null || !a.alive ? b is null || !b.alive : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Calls the named method, public or private, on each script of the object.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToList())
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		protected override bool alive { get { return gameObject is not null; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }
	public class Sprite : Object { }
	public class TextAsset : Object { public string text; }
	public class TextMesh : Component { public string text; }

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// No scenes are written: loading one only records its index.
	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Debug.Log("LoadLevel " + index);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object value) && value is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) { return prefs.TryGetValue(key, out object value) && value is int i ? i : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : TextAsset, new()
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new T { text = File.ReadAllText(file) } : null;
		}
	}

	// The activity: logs each call and keeps it in calls; a call for a value answers from answers, else default.
	// Billing never reports a purchase.
	public class AndroidJavaObject
	{
		public static readonly List<string> calls = new List<string>();
		public static readonly Dictionary<string, object> answers = new Dictionary<string, object>();

		public void Call(string methodName, params object[] args) { Log(methodName, args); }
		public T Call<T>(string methodName, params object[] args)
		{
			Log(methodName, args);
			return answers.TryGetValue(methodName, out object answer) ? (T)answer : default(T);
		}
		static void Log(string methodName, object[] args)
		{
			string call = methodName + string.Concat(args.Select(arg => " " + arg));
			calls.Add(call);
			Debug.Log("activity: " + call);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly AndroidJavaObject currentActivity = new AndroidJavaObject();
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) { return (T)(object)currentActivity; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Image : Component { public Sprite sprite; }
}
