// A stand-in for the Unity engine: only the members this library calls.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class GameObject
	{
		public GameObject(string name)
		{
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			// Only a non-public Awake runs here; Unity calls Awake whether public or not.
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public static class Debug
	{
		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine(exception);
		}
	}
}
