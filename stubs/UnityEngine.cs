// Stand-in for the Unity engine (UnityEngine): the members the game's scripts call, and Engine,
// the engine's own side, through which the example and the tests play the Unity player's part.
// Nothing is drawn; objects, components, frames, coroutines, taps and scene loads are kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		/// <summary>Copies a GameObject with its children and components; the copy's name gets "(Clone)".</summary>
		public static Object Instantiate(Object original)
		{
			// Anything but a GameObject fails this cast in this stub, whereas Unity also takes a
			// component, copying its GameObject and returning the copy's matching component.
			return Engine.Copy((GameObject)original);
		}

		/// <summary>Destroys the object at the end of the frame; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.persistent = true;
		}

		// Unity's null: a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		readonly Transform _transform;

		public GameObject(string name)
		{
			this.name = name;
			_transform = (Transform)Add(typeof(Transform), false);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
			// scripts.
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			return Add(componentType, true);
		}

		internal Component Add(Type type, bool awake)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Awake runs at once here even on an inactive object; Unity holds Awake back until the
			// object first becomes active.
			if (awake) Engine.Call(component, "Awake");
			return component;
		}

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>Calls the named method, private ones too, on every MonoBehaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			object[] args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Engine.Call(behaviour, methodName, args);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value); }
		}

		/// <summary>
		/// worldPositionStays is ignored: local values never change, whereas Unity by default
		/// adjusts them so the world position, rotation and scale stay the same.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays = true)
		{
			if (_parent != null) _parent.children.Remove(this);
			_parent = parent;
			if (parent != null) parent.children.Add(this);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it calls no OnEnable or OnDisable, as setting Unity's
		/// enabled property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		/// <summary>Calls the named method after time seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, at = Time.time + time });
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60f;
		/// <summary>
		/// Nothing reads timeScale in this stub, so every frame still advances the clock, tweens
		/// and waits by deltaTime; in Unity a timeScale of 0 stops Time.time, scaled deltaTime and
		/// WaitForSeconds.
		/// </summary>
		public static float timeScale = 1f;
		public static float time { get { return (float)Engine.clock; } }
	}

	/// <summary>Kept in memory for the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	/// <summary>Returns what the host registered with Engine.SetPrefab; no art ships, so all else is null.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset : null;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			return assets.Where(a => a.Key.StartsWith(path + "/")).Select(a => a.Value).OfType<T>().ToArray();
		}
	}

	public enum SystemLanguage
	{
		Chinese,
		English,
		French,
		German,
		Japanese,
		Korean,
		Spanish,
		Unknown
	}

	public static class Application
	{
		/// <summary>The language of the current culture.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string name = new CultureInfo(CultureInfo.CurrentCulture.TwoLetterISOLanguageName).EnglishName;
				SystemLanguage language;
				return Enum.TryParse(name, out language) ? language : SystemLanguage.Unknown;
			}
		}

		public static void OpenURL(string url)
		{
			// Only logs in this stub; Unity opens the address in the device's browser or handling
			// app.
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	/// <summary>Plays no clips: SetTrigger records the trigger in triggers.</summary>
	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Silent: a source plays only while it has a clip, and no clip ships.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop;
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class BoxCollider : Component
	{
	}

	/// <summary>
	/// The engine's own side, for the example and the tests: frames, taps, pauses, prefab templates
	/// and a fresh world.
	/// </summary>
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
			public IEnumerator routine;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> routines = new List<Pending>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static double clock;
		internal static int frame;
		internal static string activeScene = "";
		internal static string pendingScene;

		/// <summary>Registers the object that Resources.Load(path) returns; it leaves the world.</summary>
		public static void SetPrefab(string path, Object template)
		{
			GameObject go = template as GameObject;
			if (go != null) Remove(go);
			Resources.assets[path] = template;
		}

		/// <summary>One frame: Start, coroutines, Invoke, tweens, Update, then destroys and a scene load.</summary>
		public static void RunFrame()
		{
			frame++;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			// Coroutines and Invoke run before Update here; in Unity's player loop a coroutine
			// that yields null or a WaitForSeconds resumes after every Update of the frame.
			foreach (Pending r in routines.ToList())
			{
				if (r.owner == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (clock >= r.at) Step(r);
			}
			foreach (Pending i in invokes.Where(i => clock >= i.at).ToList())
			{
				invokes.Remove(i);
				if (i.owner != null) Call(i.owner, i.method);
			}
			DG.Tweening.DOTween.Step(Time.deltaTime);
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
			{
				Call(b, "Update");
			}
			foreach (Object o in destroyQueue.ToList())
			{
				Kill(o);
			}
			destroyQueue.Clear();
			if (pendingScene != null)
			{
				foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.persistent).ToList())
				{
					Kill(go);
				}
				activeScene = pendingScene;
				pendingScene = null;
				SceneManager.Loaded();
			}
		}

		/// <summary>Runs frames until the given seconds have passed.</summary>
		public static void Run(float seconds)
		{
			double end = clock + seconds - 0.0001;
			while (clock < end) RunFrame();
		}

		/// <summary>
		/// A tap on an active object with a collider or a UI graphic: press, release and click go to
		/// the components that handle them.
		/// </summary>
		public static void Tap(GameObject target)
		{
			if (target == null || !target.activeInHierarchy) return;
			if (!target.components.Any(c => c is BoxCollider || c is UI.Graphic)) return;
			PointerEventData data = new PointerEventData();
			foreach (IPointerDownHandler h in Handlers<IPointerDownHandler>(target)) h.OnPointerDown(data);
			foreach (IPointerUpHandler h in Handlers<IPointerUpHandler>(target)) h.OnPointerUp(data);
			foreach (IPointerClickHandler h in Handlers<IPointerClickHandler>(target)) h.OnPointerClick(data);
		}

		/// <summary>Sends OnApplicationPause to every MonoBehaviour.</summary>
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				Call(b, "OnApplicationPause", paused);
			}
		}

		/// <summary>A fresh start of the player: every object destroyed, no prefabs, the clock cleared. PlayerPrefs stay, as a device keeps them.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) Kill(go);
			destroyQueue.Clear();
			invokes.Clear();
			routines.Clear();
			Resources.assets.Clear();
			DG.Tweening.DOTween.Clear();
			SceneManager.Clear();
			AudioListener.volume = 1f;
			clock = 0;
			activeScene = "";
			pendingScene = null;
		}

		static List<T> Handlers<T>(GameObject target)
		{
			return target.components.Where(c => !(c is Behaviour) || ((Behaviour)c).enabled).OfType<T>().ToList();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>())
				.Where(b => b.enabled).ToList();
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Pending r = new Pending { owner = owner, routine = routine };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Pending r)
		{
			if (!r.routine.MoveNext())
			{
				routines.Remove(r);
				return false;
			}
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			// yield return null resumes on the next frame
			r.at = wait == null ? clock + Time.deltaTime / 2 : clock + wait.seconds;
			return true;
		}

		/// <summary>Calls a method by name, private ones and those of base classes too, as Unity does.</summary>
		internal static bool Call(Component target, string name, params object[] args)
		{
			string key = target.GetType().FullName + "." + name + "/" + args.Length;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = target.GetType(); method == null && t != typeof(Component); t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
				}
				methods[key] = method;
			}
			if (method == null) return false;
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		internal static GameObject Copy(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = Clone(original, null, map);
			root.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component))
			{
				CopyFields(pair.Key, pair.Value, map);
			}
			foreach (Component c in map.Values.OfType<MonoBehaviour>().ToList())
			{
				Call(c, "Awake");
			}
			return root;
		}

		static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(original.name);
			go.SetActive(original.activeSelf);
			go.transform.SetParent(parent);
			map[original] = go;
			map[original.transform] = go.transform;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				map[c] = go.Add(c.GetType(), false);
			}
			foreach (Transform child in original.transform.children)
			{
				Clone(child.gameObject, go.transform, map);
			}
			return go;
		}

		// Copies the public fields of the kinds Unity saves; references into the copied tree point at the copies.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(from);
					Object reference = value as Object;
					Object copy;
					if (reference != null) f.SetValue(to, map.TryGetValue(reference, out copy) ? copy : reference);
					else if (!f.IsInitOnly && (f.FieldType.IsValueType || f.FieldType == typeof(string))) f.SetValue(to, value);
				}
			}
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if ((object)go == null)
			{
				// Destroying a single component here calls no OnDestroy on it, whereas Unity calls
				// OnDestroy on a destroyed script.
				Component c = (Component)o;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			go.transform.SetParent(null);
			Remove(go);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => b.started)) Call(b, "OnDestroy");
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}

		static void Remove(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Remove(child.gameObject);
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToList()) call();
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToList()) call(arg0);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>Raised after a load, so the host can put the scene's objects in place.</summary>
		public static event Action<Scene> sceneLoaded;

		/// <summary>Loads the scene at the end of the frame; all but DontDestroyOnLoad objects go.</summary>
		public static void LoadScene(string sceneName)
		{
			Engine.pendingScene = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.activeScene };
		}

		internal static void Loaded()
		{
			if (sceneLoaded != null) sceneLoaded(GetActiveScene());
		}

		internal static void Clear()
		{
			sceneLoaded = null;
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData = null)
		{
			// Only logs the name and ignores eventData, whereas Unity Analytics sends the event
			// and its data to the analytics service.
			Debug.Log("Analytics " + customEventName);
		}
	}
}

namespace UnityEngine.Networking
{
}
