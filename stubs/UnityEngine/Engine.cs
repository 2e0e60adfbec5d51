// Stand-in for the Unity engine: input, screen, PlayerPrefs, logging, the renderer, cameras,
// physics, particles, navigation, audio and the application. A plain replacement written for this
// project: the input device and the renderer only report what the host sets and record what was
// drawn; PlayerPrefs are kept in memory for the run.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum KeyCode { R }

	public static class Input
	{
		// What the device reports: the host sets it; button presses and key releases last one frame.
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static Vector3 mousePosition;

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;
		public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);
		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public enum EventType { Repaint, Layout }

	public class Event
	{
		public static Event current { get; } = new Event();
		public EventType type;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
	}

	public class Texture : Object { }
	public class RenderTexture : Texture { }
	public class Material : Object { }
	public class Sprite : Object { }
	public class Canvas : Behaviour { }

	public static class Graphics
	{
		// Nothing is drawn on a screen: each draw is recorded.
		public static readonly List<(Rect screenRect, Texture texture, Material mat)> drawn = new List<(Rect, Texture, Material)>();

		public static void DrawTexture(Rect screenRect, Texture texture, Material mat) => drawn.Add((screenRect, texture, mat));
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (var g in PlayerLoop.objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera cam && cam.enabled) return cam;
				return null;
			}
		}

		// A perspective camera with Unity's default vertical field of view of 60 degrees.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(30 * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
			var local = new Vector3((2 * position.x / Screen.width - 1) * h * aspect, (2 * position.y / Screen.height - 1) * h, 1f);
			return new Ray(transform.position, transform.TransformPoint(local) - transform.position);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = Vector3.From(System.Numerics.Vector3.Normalize(direction.N));
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	// Boxes sit at their object's position plus center, along the world axes.
	public class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3(1f, 1f, 1f);

		internal float[] Min => new[] { transform.position.x + center.x - size.x / 2, transform.position.y + center.y - size.y / 2, transform.position.z + center.z - size.z / 2 };
		internal float[] Max => new[] { transform.position.x + center.x + size.x / 2, transform.position.y + center.y + size.y / 2, transform.position.z + center.z + size.z / 2 };

		internal bool Overlaps(BoxCollider other)
		{
			float[] min = Min, max = Max, otherMin = other.Min, otherMax = other.Max;
			for (int k = 0; k < 3; k++)
				if (min[k] >= otherMax[k] || otherMin[k] >= max[k]) return false;
			return true;
		}
	}

	public static class Physics
	{
		// The nearest box face that the ray meets ahead of its origin.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float best = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (var box in PlayerLoop.Boxes())
			{
				float[] min = box.Min, max = box.Max;
				float near = float.MinValue, far = float.MaxValue;
				int axis = -1;
				for (int k = 0; k < 3; k++)
				{
					if (d[k] == 0) { if (o[k] < min[k] || o[k] > max[k]) far = -1; continue; }
					float t1 = (min[k] - o[k]) / d[k], t2 = (max[k] - o[k]) / d[k];
					if (Math.Min(t1, t2) > near) { near = Math.Min(t1, t2); axis = k; }
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (axis < 0 || near > far || near < 0 || near >= best) continue;
				best = near;
				var normal = new float[3];
				normal[axis] = -Math.Sign(d[axis]);
				hitInfo.point = ray.origin + ray.direction * near;
				hitInfo.normal = new Vector3(normal[0], normal[1], normal[2]);
			}
			return best < float.MaxValue;
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 5f;
		public bool enableEmission = true;
		double startTime;

		// It plays on waking; it is alive for one duration from its last start.
		internal override void Attached() => startTime = Time.time;
		bool Alive => Time.time - startTime < duration;

		public bool IsAlive(bool withChildren) => withChildren ? Array.Exists(GetComponentsInChildren<ParticleSystem>(), p => p.Alive) : Alive;

		public void Play(bool withChildren)
		{
			foreach (var p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
				p.startTime = Time.time;
		}
	}

	// No navigation mesh is built: an agent only keeps the destination it was given.
	public class NavMeshAgent : Behaviour
	{
		public float radius, speed, height;
		public int avoidancePriority;
		public Vector3 destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Application
	{
		// No browser here: each URL asked for is recorded.
		public static readonly List<string> openedURLs = new List<string>();

		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
		public static void OpenURL(string url) => openedURLs.Add(url);
	}
}
