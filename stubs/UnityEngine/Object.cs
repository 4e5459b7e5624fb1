// Stand-in for the Unity engine (not rebuilt): the objects, components and behaviours that the
// game's scripts use, run by a frame loop of its own (Engine) over the live scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Only a null reference converts to false in this stub; in Unity an object that has been
		/// destroyed converts to false as well.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o is not null;
		}

		/// <summary>
		/// Clones the prefab's hierarchy into the live scene: public fields are copied, references
		/// into the prefab point at the clone's own parts, private fields start fresh.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// This stub ignores position and rotation, which Unity applies to the clone. It
			// accepts only a GameObject, where Unity also clones a component. It copies only
			// public fields, where Unity also copies private fields marked SerializeField.
			var map = new Dictionary<object, object>();
			GameObject clone = Clone((GameObject)original, null, map);
			clone.name = original.name + "(Clone)";
			foreach (var pair in map)
			{
				if (pair.Key is Transform || !(pair.Key is Component))
					continue;
				foreach (FieldInfo f in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = f.GetValue(pair.Key);
					if (value != null && map.TryGetValue(value, out object own))
						value = own;
					if (!f.IsInitOnly)
						f.SetValue(pair.Value, value);
				}
			}
			clone.Wake();
			return clone;
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name);
			go.activeSelf = source.activeSelf;
			go.transform.parent = parent;
			// Only localScale is carried over, and Instantiate skips transform fields, so
			// localPosition starts at zero; Unity copies the whole transform.
			go.transform.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components.Skip(1))
				map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, go.transform, map);
			return go;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool live = true, kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.live.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; internal set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			// SetActive here only runs pending Awake calls; Unity also calls OnEnable or OnDisable
			// on the behaviours.
			Wake();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = Attach((Component)Activator.CreateInstance(componentType));
			Wake();
			return c;
		}

		internal Component Attach(Component c)
		{
			c.owner = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			// Names are compared whole here; Unity's GameObject.Find also follows a path separated
			// by slashes.
			return Engine.live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public bool SendMessage(string methodName)
		{
			return Engine.Send(this, methodName, new object[0]);
		}

		public bool SendMessage(string methodName, object value)
		{
			return Engine.Send(this, methodName, new[] { value });
		}

		// Awake runs once for each behaviour of a live object as soon as it is active in the hierarchy.
		internal void Wake()
		{
			if (!live || !activeInHierarchy)
				return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				if (!b.awoken)
				{
					b.awoken = true;
					Engine.Call(b, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Wake();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public bool SendMessage(string methodName)
		{
			return owner.SendMessage(methodName);
		}

		public bool SendMessage(string methodName, object value)
		{
			return owner.SendMessage(methodName, value);
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield at once, then one step a frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(() =>
			{
				if (routine.MoveNext())
					Engine.routines.Add((this, routine));
			});
		}

		public void Invoke(string methodName, float time)
		{
			Engine.timers.Add(new Engine.Timer { at = Engine.time + time, owner = this, method = methodName });
		}

		public void CancelInvoke()
		{
			Engine.timers.RemoveAll(t => t.owner == this && t.method != null);
		}
	}

	/// <summary>
	/// The stand-in's own frame loop: Start before a behaviour's first Update, Update while active,
	/// then due Invokes and timers, coroutine steps, and a scene load asked for by LoadLevel.
	/// </summary>
	public static class Engine
	{
		public class Timer
		{
			public double at;
			public MonoBehaviour owner;
			public string method;
			public Action run;
		}

		public static List<Action> scenes = new List<Action>();
		public static List<GameObject> live = new List<GameObject>();
		public static double time;
		internal static int frame, pendingLevel = -1;
		internal static List<Timer> timers = new List<Timer>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Calls the action after that many seconds of game time.</summary>
		public static void After(float seconds, Action action)
		{
			timers.Add(new Timer { at = time + seconds, run = action });
		}

		/// <summary>Takes a hierarchy out of the live scene to serve as a prefab.</summary>
		public static GameObject Prefab(GameObject root)
		{
			live.Remove(root);
			root.live = false;
			foreach (Transform child in root.transform.children)
				Prefab(child.gameObject);
			root.activeSelf = true;
			return root;
		}

		public static void Frame()
		{
			frame++;
			time = frame * 0.1;
			Time.deltaTime = 0.1f;
			List<MonoBehaviour> behaviours = live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.gameObject.live && b.gameObject.activeInHierarchy)
					Call(b, "Update");
			}
			foreach (Timer t in timers.Where(t => t.at <= time + 1e-6).OrderBy(t => t.at).ToList())
			{
				if (!timers.Remove(t) || (t.owner != null && !t.owner.gameObject.live))
					continue;
				if (t.run != null)
					Run(t.run);
				else
					Call(t.owner, t.method);
			}
			foreach (var r in routines.ToList())
			{
				if (!r.owner.gameObject.live)
					routines.Remove(r);
				else
					Run(() => { if (!r.routine.MoveNext()) routines.Remove(r); });
			}
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject g in live.Where(g => !Root(g).kept).ToList())
				{
					g.live = false;
					live.Remove(g);
				}
				scenes[level]();
			}
		}

		static GameObject Root(GameObject g)
		{
			return g.transform.parent == null ? g : Root(g.transform.parent.gameObject);
		}

		internal static void Run(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Debug.Log(e is TargetInvocationException ? e.InnerException : e);
			}
		}

		static MethodInfo Find(Type type, string name, int arguments)
		{
			if (!methods.TryGetValue((type, name, arguments), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == arguments);
				methods[(type, name, arguments)] = m;
			}
			return m;
		}

		internal static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = Find(b.GetType(), name, 0);
			if (m != null)
				Run(() => m.Invoke(b, null));
		}

		/// <summary>SendMessage: calls the method, private ones too, on every behaviour that has it.</summary>
		internal static bool Send(GameObject go, string name, object[] arguments)
		{
			bool found = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = Find(b.GetType(), name, arguments.Length) ?? Find(b.GetType(), name, 0);
				if (m == null)
					continue;
				found = true;
				Run(() => m.Invoke(b, m.GetParameters().Length == 0 ? null : arguments));
			}
			if (!found)
				Debug.Log("SendMessage " + name + " has no receiver!");
			return found;
		}
	}
}
