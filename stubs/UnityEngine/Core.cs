// Stand-in for the Unity engine (not Unity itself): scene objects, components, transforms and
// Instantiate. Rotation is kept on a transform but not applied to its children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute {}
	[AttributeUsage(AttributeTargets.Method)] public class RuntimeInitializeOnLoadMethodAttribute : Attribute {}

	/// <summary>
	/// Unlike Unity's Object, this stub does not overload == and !=. A destroyed object therefore
	/// still compares unequal to null, and the check in Destroy only catches a null reference.
	/// </summary>
	public class Object
	{
		string m_name = "";
		internal bool m_destroyed;
		public virtual string name { get => m_name; set => m_name = value; }

		/// <summary>A deep copy of a GameObject, its children and its components' fields; references
		/// into the original are remapped into the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = CloneTree(src, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Player.Activated();
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(src.name) { tag = src.tag };
			copy.m_active = src.m_active;
			map[src] = copy;
			map[src.transform] = copy.transform;
			copy.transform.m_parent = parent;
			parent?.m_children.Add(copy.transform);
			copy.transform.localPosition = src.transform.localPosition;
			copy.transform.localScale = src.transform.localScale;
			copy.transform.rotation = src.transform.rotation;
			foreach (var c in src.m_components.Where(c => !(c is Transform)))
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true), false);
			foreach (var child in src.transform.m_children.ToList())
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			// This copies every instance field, private and unserialized ones included, whereas
			// Unity copies only serialized fields. Because the walk stops above Behaviour, enabled
			// is not copied either, so a disabled component comes out enabled, unlike in Unity.
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (map.TryGetValue(value, out var mapped)) return mapped;
			// Only generic lists are rebuilt here. An array field stays shared between original
			// and copy, whereas Unity gives the copy its own array.
			if (value is IList list && value.GetType().IsGenericType && !(value is Array))
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		public static void Destroy(Object obj)
		{
			if (obj != null) Player.s_destroy.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_active = true;
		public Transform transform { get; }
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Player.s_objects.Add(this);
			transform = (Transform)Attach(new Transform(), false);
		}

		public bool activeSelf => m_active;
		public bool activeInHierarchy => m_active && !m_destroyed && (transform.m_parent == null || transform.m_parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (m_active == value) return;
			m_active = value;
			if (value) Player.Activated(); else Player.Deactivated();
		}

		public bool CompareTag(string value) => tag == value;

		public T GetComponent<T>() where T : class => m_components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.First(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
			return AddComponent(type);
		}

		public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type, true), true);

		internal Component Attach(Component component, bool wake)
		{
			component.m_gameObject = this;
			m_components.Add(component);
			Player.s_components.Add(component);
			if (wake)
			{
				component.OnAdded();
				if (activeInHierarchy) Player.Activated();
			}
			return component;
		}

		public static GameObject Find(string name) => Player.s_objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var c in m_components.OfType<MonoBehaviour>().ToList())
				received |= Player.Call(c, methodName, value);
			// Unity reports a missing receiver as an error; this stub only logs it.
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;
		internal bool m_awoken, m_started;
		public GameObject gameObject => m_gameObject;
		public Transform transform => m_gameObject.transform;
		public override string name { get => m_gameObject.name; set => m_gameObject.name = value; }
		public string tag { get => m_gameObject.tag; set => m_gameObject.tag = value; }
		public T GetComponent<T>() where T : class => m_gameObject.GetComponent<T>();
		public bool CompareTag(string value) => m_gameObject.CompareTag(value);
		internal virtual void OnAdded() {}
	}

	public class Transform : Component
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => m_parent;
			set
			{
				Vector3 world = position, scale = lossyScale;
				m_parent?.m_children.Remove(this);
				m_parent = value;
				value?.m_children.Add(this);
				position = world;
				localScale = value == null ? scale : Divide(scale, value.lossyScale);
				if (gameObject.activeInHierarchy) Player.Activated(); else Player.Deactivated();
			}
		}

		public Vector3 lossyScale => m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale);

		public Vector3 position
		{
			get => m_parent == null ? localPosition : m_parent.position + Vector3.Scale(m_parent.lossyScale, localPosition);
			set => localPosition = m_parent == null ? value : Divide(value - m_parent.position, m_parent.lossyScale);
		}

		static Vector3 Divide(Vector3 a, Vector3 b) =>
			new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

		internal string path => m_parent == null ? name : m_parent.path + "/" + name;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine) => Player.StartCoroutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = Player.Find(GetType(), methodName);
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return Player.StartCoroutine(this, (IEnumerator)method.Invoke(this, args), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (var c in Player.s_coroutines.Where(c => c.m_owner == this && c.m_name == methodName)) c.m_done = true;
		}

		public void Invoke(string methodName, float time) => Player.s_invokes.Add((this, methodName, Time.time + time));
	}
}
