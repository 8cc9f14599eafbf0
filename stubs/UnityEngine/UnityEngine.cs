// Plain stand-in for the Unity engine: a scene in memory played a frame at a time; no rendering, no physics but gravity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { B }
public enum PrimitiveType { Cube }
public enum SendMessageOptions { DontRequireReceiver }
public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public class Object {
	public static void Destroy(Object obj) => Scene.dead.Add(obj);
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject source = (GameObject)original, copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
		copy.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
		copy.components.ForEach(c => c.gameObject = copy);
		copy.transform.position = position;
		return copy;
	}
}

public class GameObject : Object {
	public string name, tag = "Untagged";
	internal List<Component> components = new();
	public GameObject(string name) { this.name = name; AddComponent<Transform>(); Scene.objects.Add(this); }
	public Transform transform => GetComponent<Transform>();
	public Renderer renderer => GetComponent<Renderer>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public GUIText guiText => GetComponent<GUIText>();
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T).Name);
	public Component AddComponent(string className) {
		Component c = (Component)Activator.CreateInstance(typeof(Object).Assembly.GetTypes().First(t => t.Name == className));
		c.gameObject = this;
		components.Add(c);
		return c;
	}
	/// <summary>
	/// Calls the method on every component that has it, public or not. Unlike Unity, which logs an
	/// error when no component takes the message unless DontRequireReceiver is given, this stub
	/// drops such a message silently whatever the options.
	/// </summary>
	public void SendMessage(string methodName, object value = null) {
		foreach (Component c in components.ToArray())
			Scene.Call(c, methodName, value);
	}
	public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName);
	public static GameObject Find(string name) => Scene.objects.FirstOrDefault(g => g.name == name);
	public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.Where(g => g.tag == tag).ToArray();
	public static GameObject CreatePrimitive(PrimitiveType type) {
		GameObject g = new GameObject(type.ToString());
		g.AddComponent<Collider>();
		return g.AddComponent<Renderer>().gameObject;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.renderer;
	public GUIText guiText => gameObject.guiText;
	public string tag => gameObject.tag;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	public static void print(object message) => Console.WriteLine(message);
}

public class Transform : Component {
	public Vector3 position, localScale = new Vector3(1, 1, 1), eulerAngles;
	public Vector3 localPosition { get => position; set => position = value; }
	/// <summary>
	/// Adds the angles component by component with no wrapping, so eulerAngles can pass 360; Unity
	/// composes the rotation and reports angles from 0 to 360.
	/// </summary>
	public void Rotate(Vector3 angles) => eulerAngles += angles;
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3();
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Quaternion { public static Quaternion identity => new Quaternion(); }

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public struct Bounds { public Vector3 center, extents; public Vector3 min => center + extents * -1; public Vector3 max => center + extents; }
public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Transform transform; }
public struct Touch { public Vector3 position; public TouchPhase phase; }
public class Material { public Color color; }
public class Collider : Component { }
public class GUIText : Component { public string text; public Material material = new(); }

public class Renderer : Component {
	public Material material = new();
	public Bounds bounds => new Bounds { center = transform.position, extents = transform.localScale * 0.5f };
}

public class Camera : Component {
	public float fieldOfView = 60;
	public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();
	/// <summary>
	/// The screen point itself becomes the ray origin, with no projection through the camera as in
	/// Unity, so screen and world coordinates coincide here.
	/// </summary>
	public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
}

public class Rigidbody : Component {
	internal float fallSpeed;
	/// <summary>
	/// Both do nothing here, unlike Unity, where they push the body and change its mass; a body in
	/// this stub only falls under Scene.Frame's gravity.
	/// </summary>
	public void AddExplosionForce(float force, Vector3 position, float radius) { }
	public void SetDensity(float density) { }
}

public static class Physics {
	// The nearest collider whose box holds the ray's x and y; the ray looks along +z
	public static bool Raycast(Ray ray, out RaycastHit hit) {
		Transform t = Scene.objects.Where(g => g.GetComponent<Collider>() != null).Select(g => g.transform)
			.Where(k => Math.Abs(ray.origin.x - k.position.x) * 2 <= k.localScale.x && Math.Abs(ray.origin.y - k.position.y) * 2 <= k.localScale.y)
			.OrderBy(k => k.position.z).FirstOrDefault();
		hit = new RaycastHit { transform = t };
		return t != null;
	}
}

public static class Time { public static float deltaTime; }

public static class Input {
	public static KeyCode[] keysUp = { };
	public static bool leftButtonDown;
	public static Vector3 mousePosition;
	public static Touch[] touches = { };
	public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
	public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
}

public static class Random {
	static System.Random random = new();
	public static float value => (float)random.NextDouble();
	public static float Range(float min, float max) => min + value * (max - min);
}

public static class Mathf {
	public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Application {
	public static string loadedLevelName = "";
	// No level assets here: the scene empties at the frame's end
	public static void LoadLevel(string name) { loadedLevelName = name; Scene.dead.AddRange(Scene.objects); }
}

public static class PlayerPrefs {
	static Dictionary<string, int> ints = new();
	public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
	public static void SetInt(string key, int value) => ints[key] = value;
}

// The host's side: the live scene and one frame call
public static class Scene {
	public static List<GameObject> objects = new();
	internal static List<Object> dead = new();
	static HashSet<Component> started = new();
	internal static void Call(Component c, string methodName, object value = null) {
		MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null);
	}
	// input sets this frame's Input once the new scripts have started
	public static void Frame(float deltaTime, Action input) {
		Time.deltaTime = deltaTime;
		List<MonoBehaviour> scripts = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		scripts.Where(started.Add).ToList().ForEach(m => Call(m, "Start"));
		input();
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(new Ray { origin = Input.mousePosition }, out RaycastHit hit))
			hit.transform.gameObject.SendMessage("OnMouseDown");
		scripts.ForEach(m => Call(m, "Update"));
		scripts.ForEach(m => Call(m, "LateUpdate"));
		foreach (Rigidbody r in objects.Select(g => g.rigidbody).Where(r => r != null))
			r.transform.position.y -= (r.fallSpeed += 9.81f * deltaTime) * deltaTime;
		objects.RemoveAll(dead.Contains);
		dead.Clear();
		Input.keysUp = new KeyCode[0];
		Input.leftButtonDown = false;
		Input.touches = new Touch[0];
	}
}
