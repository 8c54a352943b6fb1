// Stand-in for the Unity engine (not the engine itself): its player loop. It holds the live objects,
// builds the scenes that the host registered, copies prefabs and runs frames as the engine does.
// Its public members are what a host calls to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<MonoBehaviour> building;
		static int frame;
		internal static Touch[] touches = new Touch[0];
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = keys;
		internal static string sceneToLoad;
		internal static AsyncOperation loading;

		public static string Scene { get; private set; }
		public static bool HasQuit { get; internal set; }

		/// <summary>
		/// The live objects that are active, in the order they were made.
		/// </summary>
		public static IEnumerable<GameObject> Objects => objects.Where(o => o.activeInHierarchy);

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// A prefab is never live: it only serves as the original of Instantiate.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>
		/// Removes every object that DontDestroyOnLoad did not keep, then builds the scene. Its scripts
		/// wake once all of it is built.
		/// </summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject o in objects.Where(o => !Root(o).kept).ToList())
				Remove(o);
			Scene = name;
			sceneToLoad = null;
			loading = null;
			building = new List<MonoBehaviour>();
			scenes[name]();
			List<MonoBehaviour> built = building;
			building = null;
			foreach (MonoBehaviour script in built)
				Call(script, "Awake");
		}

		/// <summary>
		/// One frame of 1/60 s: input, Start, the physics step with its triggers, Update, coroutines, then
		/// the destroys and the scene load that the frame asked for.
		/// </summary>
		public static void Frame(Touch[] frameTouches, params KeyCode[] heldKeys)
		{
			frame++;
			touches = frameTouches;
			lastKeys = keys;
			keys = new HashSet<KeyCode>(heldKeys);
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started).ToList())
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (GameObject o in Objects.ToList())
			{
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null)
					o.transform.position += body.velocity * Time.deltaTime;
			}
			Triggers();
			foreach (MonoBehaviour script in Scripts().Where(s => s.started).ToList())
				if (script.gameObject.activeInHierarchy)
					Call(script, "Update");
			foreach (Routine routine in routines.ToList())
				if (frame >= routine.frame && frame / 60.0 >= routine.time - 1e-9)
					Step(routine);
			foreach (GameObject o in objects.Where(Dying).ToList())
				Remove(o);
			if (loading != null)
			{
				if (loading.progress < 0.75f)
					loading.progress += 0.25f;
				else
				{
					loading.progress = 1f;
					loading.isDone = true;
					sceneToLoad = loading.scene;
				}
			}
			if (sceneToLoad != null)
				LoadScene(sceneToLoad);
		}

		/// <summary>
		/// Copies the original with its children and components. Fields are copied, and a reference to a
		/// part of the original points to the same part of the copy. The copy's scripts wake at once.
		/// </summary>
		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion rotation)
		{
			Dictionary<Object, Object> parts = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, null, parts);
			foreach (KeyValuePair<Object, Object> part in parts)
				if (part.Key is Component && !(part.Key is Transform))
					CopyFields(part.Key, part.Value, parts);
			if (position != null)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation;
			}
			foreach (Object part in parts.Values.ToList())
				if (part is Component component && !(part is Transform))
					Wake(component);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> parts)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			parts[original] = copy;
			parts[original.transform] = copy.transform;
			copy.transform.parent = parent;
			parent?.children.Add(copy.transform);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				Component made = (Component)Activator.CreateInstance(component.GetType());
				made.gameObject = copy;
				copy.components.Add(made);
				parts[component] = made;
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform, parts);
			return copy;
		}

		/// <summary>
		/// Values, strings, objects and arrays of objects are copied; other references keep the new
		/// component's own.
		/// </summary>
		static void CopyFields(object from, object to, Dictionary<Object, Object> parts)
		{
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(from);
					if (value is Object[] array)
					{
						Object[] copy = (Object[])array.Clone();
						for (int i = 0; i < copy.Length; i++)
							copy[i] = Part(copy[i], parts);
						field.SetValue(to, copy);
					}
					else if (value == null || value is Object || value is string || field.FieldType.IsValueType)
						field.SetValue(to, Part(value as Object, parts) ?? value);
				}
		}

		static Object Part(Object original, Dictionary<Object, Object> parts)
		{
			return original != null && parts.TryGetValue(original, out Object copy) ? copy : original;
		}

		internal static void Wake(Component component)
		{
			if (!(component is MonoBehaviour script))
				return;
			if (building != null)
				building.Add(script);
			else
				Call(script, "Awake");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		/// <summary>
		/// Runs a coroutine to its next yield: null waits for the next frame, WaitForSeconds for game time.
		/// </summary>
		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.frame = frame + 1;
			routine.time = routine.body.Current is WaitForSeconds wait ? frame / 60.0 + wait.seconds : 0;
		}

		/// <summary>
		/// Two boxes that begin to overlap, with a Rigidbody on at least one of the two objects, send
		/// OnTriggerEnter to the scripts of both.
		/// </summary>
		static void Triggers()
		{
			List<Collider> boxes = Objects.SelectMany(o => o.components.OfType<Collider>()).ToList();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider a = boxes[i], b = boxes[j];
					if (!Overlap(a, b) || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null))
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						Tell(a, b);
						Tell(b, a);
					}
				}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
		}

		static void Tell(Collider self, Collider other)
		{
			foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				Call(script, "OnTriggerEnter", other);
		}

		static IEnumerable<MonoBehaviour> Scripts() => Objects.SelectMany(o => o.components.OfType<MonoBehaviour>());

		static void Call(MonoBehaviour script, string name, params object[] args)
		{
			(Type, string) key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

		static bool Dying(GameObject o) => o.dying || (o.transform.parent != null && Dying(o.transform.parent.gameObject));

		static void Remove(GameObject o)
		{
			objects.Remove(o);
			o.transform.parent?.children.Remove(o.transform);
			routines.RemoveAll(r => r.owner.gameObject == o);
			touching.RemoveWhere(pair => pair.Item1.gameObject == o || pair.Item2.gameObject == o);
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double time;
		}
	}
}
