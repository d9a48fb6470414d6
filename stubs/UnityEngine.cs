// Stand-in for the Unity engine: what the game's scripts call, and the host's frame step.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z);
public record struct Rect(float x, float y, float width, float height);
public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Collider collider; }
public struct Touch { public Vector2 position; }
public class Texture { }
public enum KeyCode { Escape }

public class Transform {
	public Vector3 position, eulerAngles, localEulerAngles;
	// Turns localEulerAngles.z alone, kept in [0, 360).
	public void RotateAround(Vector3 point, Vector3 axis, float angle) => localEulerAngles.z = ((localEulerAngles.z + angle) % 360 + 360) % 360;
}

public class GameObject {
	public static List<GameObject> all = new();
	public string name;
	public bool active = true;
	public Transform transform = new();
	List<Component> components = new();
	public GameObject(string name) { this.name = name; all.Add(this); }
	public static GameObject Find(string name) => all.Find(g => g.active && g.name == name);
	public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	/// <summary>
	/// A message that no component defines is silently skipped here, whereas Unity's default
	/// SendMessage logs an error.
	/// </summary>
	public void SendMessage(string method, object value = null) { foreach (var c in components) Call(c, method, value); }
	internal static void Call(object c, string method, object value = null) =>
		c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : [value]);
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
}
public class Collider : Component { public Vector3 size; }
public class Camera : Component {
	public bool active { get => gameObject.active; set => gameObject.active = value; }
	// The camera looks along +z.
	public Ray ScreenPointToRay(Vector3 p) => new() { origin = new(transform.position.x + p.x, transform.position.y + p.y, transform.position.z) };
}
public class MonoBehaviour : Component {
	internal static List<(MonoBehaviour behaviour, string method, float[] nextAndRate)> invokes = new();
	public void InvokeRepeating(string method, float time, float rate) => invokes.Add((this, method, [Time.time + time, rate]));
	public void CancelInvoke(string method) => invokes.RemoveAll(i => i.behaviour == this && i.method == method);
}

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
		hit = new();
		foreach (var g in GameObject.all)
			if (g.active && g.GetComponent("Collider") is Collider c) {
				Vector3 o = ray.origin, p = c.transform.position, s = c.size;
				// Colliders are treated as boxes hit by a ray along +z, and the nearest hit wins;
				// Unity casts along the ray's direction against the real collider shapes.
				if (Math.Abs(o.x - p.x) <= s.x / 2 && Math.Abs(o.y - p.y) <= s.y / 2 && p.z + s.z / 2 >= o.z && p.z - s.z / 2 - o.z <= distance) {
					distance = Math.Max(0, p.z - s.z / 2 - o.z);
					hit.collider = c;
				}
			}
		return hit.collider != null;
	}
}

public static class Input {
	public static List<Touch> touches = new();
	public static HashSet<KeyCode> keys = new();
	public static int touchCount => touches.Count;
	public static Touch GetTouch(int i) => touches[i];
	public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
}

/// <summary>
/// Button is true in every frame a touch lies inside its rectangle, whereas Unity's GUI.Button
/// reports one click, on release.
/// </summary>
public static class GUI {
	// y counts from the top.
	public static bool Button(Rect r, Texture image) => Input.touches.Exists(t => t.position.x >= r.x && t.position.x < r.x + r.width
		&& Screen.height - t.position.y >= r.y && Screen.height - t.position.y < r.y + r.height);
}

public static class Screen { public static int width = 800, height = 480; }

public static class Application {
	public static int loadedLevel;
	public static void Quit() => Console.WriteLine("Quit");
	public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	/// <summary>
	/// Only prints the level, unlike Unity, which loads the scene; loadedLevel stays 0.
	/// </summary>
	public static void LoadLevel(object level) => Console.WriteLine("LoadLevel " + level);
}

public static class Mathf {
	public const float PI = MathF.PI;
	public static float Sin(float f) => MathF.Sin(f);
	public static float Cos(float f) => MathF.Cos(f);
}

public static class Time {
	public static float deltaTime = 0.02f, time;
	// One frame, for the host.
	public static void Step() {
		time += deltaTime;
		Send("Update");
		foreach (var i in MonoBehaviour.invokes.ToArray())
			for (; i.nextAndRate[0] <= time && MonoBehaviour.invokes.Contains(i); i.nextAndRate[0] += i.nextAndRate[1])
				GameObject.Call(i.behaviour, i.method);
		Send("OnGUI");
		Input.keys.Clear();
	}
	static void Send(string method) { foreach (var g in GameObject.all) if (g.active) g.SendMessage(method); }
}
