// Stand-in for the Unity engine (not the engine): the scene objects, components and assets that
// the game's scripts use, Unity 4-era API, the members they call only. Engine.cs runs them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj, float t = 0f) {
			// Whatever is passed is cast to GameObject, so a component throws InvalidCastException
			// here, whereas Unity's Destroy also removes a single component.
			Engine.Destroy ((GameObject)obj, t);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).keep = true;
		}

		// The clone gets a copy of each of the prefab's components with their field values.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject prefab = (GameObject)original;
			GameObject clone = new GameObject (prefab.name + "(Clone)") { tag = prefab.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in prefab.components.Where (c => !(c is Transform)))
				clone.Add (component.Copy ());
			return clone;
		}

		// As in Unity, a destroyed object tests false and equals null.
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		public static bool operator == (Object a, Object b) {
			return a ? ReferenceEquals (a, b) : !(bool)b;
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true, keep;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = Add (new Transform ());
			Engine.objects.Add (this);
		}

		// For the host, which sets a component's inspector values before adding it: Awake runs here.
		public T Add<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Engine.Call (behaviour, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active && !destroyed; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public void SetActive (bool value) {
			// Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
			// enabled behaviours.
			active = value;
		}

		public void SendMessage (string methodName, SendMessageOptions options) {
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToArray ())
				if (Engine.Method (behaviour.GetType (), methodName) != null) {
					received = true;
					Engine.Call (behaviour, methodName);
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name) {
			return Engine.Active ().FirstOrDefault (o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.Active ().FirstOrDefault (o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Active ().Where (o => o.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		internal virtual Component Copy () {
			// MemberwiseClone is shallow, so a list or array field of the clone is the prefab's
			// own instance, whereas Unity's Instantiate gives the clone separate copies of
			// serialized fields.
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.started = false;
			return copy;
		}

		public void StartCoroutine (string methodName, object value = null) {
			Engine.StartCoroutine (this, methodName, value);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void LookAt (Transform target) {
			LookAt (target.position);
		}

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation (worldPosition - position);
		}
	}

	public class Animation : Behaviour {
		public string playing;

		public void CrossFade (string animation, float fadeLength) {
			// fadeLength is ignored and the clip counts as playing at once, whereas Unity blends
			// over that many seconds.
			playing = animation;
		}

		public bool IsPlaying (string name) {
			return playing == name;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public readonly List<AudioClip> played = new List<AudioClip> ();

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			played.Add (clip);
			Debug.Log ("AudioSource of " + gameObject.name + " plays " + (clip ? clip.name : "no clip"));
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public bool useGravity = true;
	}

	// Only a sphere: a radius is all the trigger check needs.
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class GUIStyle {
		public string name;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	[System.AttributeUsage (System.AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : System.Attribute { }

	public enum KeyCode { None, Escape }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum RuntimePlatform { WindowsEditor, Android }

	public enum AndroidActivityIndicatorStyle { DontShow, Large }
}
