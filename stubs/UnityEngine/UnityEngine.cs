// Stand-in for the engine's scripting API: only what src/, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a null test here; Unity's conversion also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}
	}

	public static class Shader
	{
		static HashSet<string> keywords = new HashSet<string>();

		public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
		public static bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public static class Time
	{
		static Stopwatch clock = Stopwatch.StartNew();

		public static float time { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent never adds the required component, unlike Unity.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
