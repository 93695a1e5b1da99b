// A plain stand-in for the Unity engine, not the engine itself: only the members that src/, the
// example and the tests call. Nothing is drawn or heard; the host sets the frame step
// (Time.frameStep) and the held mouse buttons (Input.held), and sends the messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		
		public string name;
		
		/// <summary>
		/// In this stub an Object tests false only when it is null, unlike Unity, where a destroyed
		/// object also tests false.
		/// </summary>
		public static implicit operator bool (Object o) {
			return (object) o != null;
		}
		
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach(Component c in source.components){
				if(!(c is Transform)){
					copy.components.Add(c.CopyTo(copy));
				}
			}
			return copy;
		}
		
		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object>();
			foreach(GameObject g in GameObject.live.ToArray()){
				if(!g.activeSelf){
					continue;
				}
				if(type.IsInstanceOfType(g)){
					found.Add(g);
				}
				found.AddRange(g.components.FindAll(c => type.IsInstanceOfType(c)));
			}
			return found.ToArray();
		}
	}
	
	public class GameObject : Object {
		
		internal static List<GameObject> live = new List<GameObject>();
		
		internal List<Component> components = new List<Component>();
		
		public string tag = "Untagged";
		
		public Transform transform;
		
		private bool active = true;
		
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}
		
		public bool activeSelf { get { return active; } }
		
		public void SetActive (bool value) {
			active = value;
		}
		
		public Camera camera { get { return GetComponent<Camera>(); } }
		
		public Animation animation { get { return GetComponent<Animation>(); } }
		
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		
		public T GetComponent<T> () where T : Component {
			return (T) components.Find(c => c is T);
		}
		
		/// <summary>
		/// Here a component without the method is skipped silently, whereas Unity by default logs
		/// an error when no component receives the message.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach(Component c in components.ToArray()){
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method == null){
					continue;
				}
				object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
				object result = method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
				if(result is IEnumerator){
					((MonoBehaviour) c).StartCoroutine((IEnumerator) result);
				}
			}
		}
		
		public static GameObject Find (string name) {
			return live.Find(g => g.active && g.name == name);
		}
		
		public static GameObject FindWithTag (string tag) {
			return live.Find(g => g.active && g.tag == tag);
		}
		
		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag(tag);
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject;
		
		public Transform transform { get { return gameObject.transform; } }
		
		public Camera camera { get { return gameObject.camera; } }
		
		public Animation animation { get { return gameObject.animation; } }
		
		public Renderer renderer { get { return gameObject.renderer; } }
		
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		
		internal Component CopyTo (GameObject owner) {
			Component copy = (Component) MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}
	
	public class Behaviour : Component {
		
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour {
		
		/// <summary>
		/// The whole coroutine runs at once and its yields are ignored, unlike Unity, which resumes
		/// it over later frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			while(routine.MoveNext()){
			}
		}
	}
	
	public class Transform : Component {
		
		public Vector3 position;
		
		public Quaternion rotation;
		
		public Vector3 localEulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation.eulerAngles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		
		public void LookAt (Vector3 target) {
			Vector3 d = target - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			localEulerAngles = new Vector3((float) (Math.Atan2(-d.y, flat) * 180 / Math.PI), (float) (Math.Atan2(d.x, d.z) * 180 / Math.PI), 0f);
		}
		
		// The offset is turned by z, then x, then y, the order in which the angles apply.
		public void Translate (Vector3 offset) {
			Vector3 a = rotation.eulerAngles * (float) (Math.PI / 180);
			float x = offset.x * Cos(a.z) - offset.y * Sin(a.z);
			float y = offset.x * Sin(a.z) + offset.y * Cos(a.z);
			float z = y * Sin(a.x) + offset.z * Cos(a.x);
			y = y * Cos(a.x) - offset.z * Sin(a.x);
			position += new Vector3(x * Cos(a.y) + z * Sin(a.y), y, z * Cos(a.y) - x * Sin(a.y));
		}
		
		static float Sin (float a) { return (float) Math.Sin(a); }
		
		static float Cos (float a) { return (float) Math.Cos(a); }
		
		static float Wrap (float a) { return (a % 360f + 360f) % 360f; }
	}
	
	public struct Vector3 {
		
		public float x, y, z;
		
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}
	
	// Holds a rotation as its angles in degrees.
	public struct Quaternion {
		
		public Vector3 eulerAngles;
	}
	
	public static class Time {
		
		public static float frameStep;
		
		public static float timeScale = 1f;
		
		/// <summary>
		/// deltaTime is the fixed step set by the host, scaled by timeScale, instead of the
		/// measured length of the last frame as in Unity.
		/// </summary>
		public static float deltaTime { get { return frameStep * timeScale; } }
		
		public static float smoothDeltaTime { get { return deltaTime; } }
	}
	
	public static class Input {
		
		public static bool[] held = new bool[3];
		
		public static bool GetMouseButton (int button) {
			return held[button];
		}
	}
	
	public static class PlayerPrefs {
		
		static Dictionary<string, object> saved = new Dictionary<string, object>();
		
		public static int GetInt (string key) {
			object value;
			return saved.TryGetValue(key, out value) && value is int ? (int) value : 0;
		}
		
		public static string GetString (string key) {
			object value;
			return saved.TryGetValue(key, out value) && value is string ? (string) value : "";
		}
		
		public static void SetInt (string key, int value) { saved[key] = value; }
		
		public static void SetString (string key, string value) { saved[key] = value; }
	}
	
	public static class Resources {
		
		public static Object Load (string path, Type type) {
			foreach(string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"))){
				if(Path.GetFileNameWithoutExtension(file) == path){
					return new TextAsset { name = path, text = File.ReadAllText(file) };
				}
			}
			return null;
		}
	}
	
	public class TextAsset : Object {
		
		public string text;
	}
	
	public static class QualitySettings {
		
		static int level = 5;
		
		public static void SetQualityLevel (int index) { level = index; }
		
		public static int GetQualityLevel () { return level; }
	}
	
	public static class Application {
		
		public static int loadedLevel;
		
		public static string loadedLevelName = "";
		
		public static string openedURL;
		
		public static void OpenURL (string url) {
			openedURL = url;
			Console.WriteLine("Opened " + url);
		}
		
		/// <summary>
		/// Only the name is recorded and printed, and no scene is loaded, unlike Unity, where the
		/// current scene's objects are replaced.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Console.WriteLine("Loaded level " + name);
		}
		
		public static void LoadLevel (int index) {
			loadedLevel = index;
			Console.WriteLine("Loaded level " + index);
		}
		
		public static AsyncOperation LoadLevelAsync (string name) {
			LoadLevel(name);
			return new AsyncOperation();
		}
	}
	
	public class AsyncOperation {
	}
	
	public class Camera : Behaviour {
		
		public float farClipPlane = 1000f;
		
		public float fieldOfView = 60f;
		
		public static Camera main {
			get {
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g ? g.camera : null;
			}
		}
	}
	
	public class AudioSource : Behaviour {
		
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("Played " + clip.name);
		}
	}
	
	public class AudioClip : Object {
	}
	
	public static class AudioListener {
		
		public static bool pause;
	}
	
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
	
	public class Animation : Behaviour {
		
		public WrapMode wrapMode;
		
		public string clip;
		
		public void Play (string animation) { clip = animation; }
		
		public void CrossFade (string animation) { clip = animation; }
		
		/// <summary>
		/// Returns true whenever the last name passed to Play or CrossFade matches, unlike Unity,
		/// where a clip stops counting as playing once it ends.
		/// </summary>
		public bool IsPlaying (string animation) { return clip == animation; }
	}
	
	public class Renderer : Component {
		
		public Material material = new Material();
	}
	
	public class Material {
		
		public Shader shader;
	}
	
	public class Shader : Object {
	}
	
	public class Light : Behaviour {
	}
	
	public class Collider : Component {
	}
	
	public static class Debug {
		
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
