// Stand-in for the Unity engine: UnityEngine.Object, GameObject and the component classes.
// A plain replacement written for this project so that the scripts run here; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object compares equal to null and tests false, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object obj) => obj != null;
		public override bool Equals(object other) => other is Object obj ? this == obj : other == null && this == null;
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) => PlayerLoop.Destroy(obj, t);

		public static Object Instantiate(Object original) => ((GameObject)original).Copy(null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation.q;
			return copy;
		}

		public static Object FindObjectOfType(Type type) =>
			PlayerLoop.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			PlayerLoop.objects.Add(this);
		}

		public bool activeSelf => active;
		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was == activeInHierarchy) return;
			// Waking again sends OnEnable; going inactive stops the coroutines below.
			foreach (var b in Subtree().OfType<MonoBehaviour>().ToList())
				if (!value) PlayerLoop.StopCoroutines(b);
				else if (b.awake && b.enabled && b.gameObject.activeInHierarchy) PlayerLoop.Send(b, "OnEnable");
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
			return Attach((Component)Activator.CreateInstance(type));
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			PlayerLoop.Added(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		internal IEnumerable<Component> Subtree() => components.Concat(transform.children.SelectMany(c => c.gameObject.Subtree()));

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				received |= PlayerLoop.Send(b, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			PlayerLoop.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

		// A copy with its children and components; component fields are copied as they are.
		internal GameObject Copy(Transform parent)
		{
			var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (var c in components)
				if (!(c is Transform)) copy.Attach((Component)c.MemberwiseCopy());
			foreach (var child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => InChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => InChildren<T>().ToArray();
		IEnumerable<T> InChildren<T>() => gameObject.Subtree().Where(c => c.gameObject.activeInHierarchy).OfType<T>();

		internal object MemberwiseCopy() => MemberwiseClone();
		internal virtual void Attached() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void StartCoroutine(string methodName) =>
			PlayerLoop.Resume(this, (IEnumerator)PlayerLoop.Method(GetType(), methodName).Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null));

		public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((this, methodName, Time.time + time));

		public static void print(object message) => Debug.Log(message);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenu : Attribute
	{
		public readonly string menuItem;
		public ContextMenu(string itemName) { menuItem = itemName; }
	}
}
