// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): objects with components in a scene that Engine runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		internal bool destroyed;

		public virtual string name
		{
			get => objectName;
			set => objectName = value;
		}

		internal virtual bool Gone => destroyed;

		public static implicit operator bool(Object o) => o is not null && !o.Gone;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.doomed.Add(obj);

		/// <summary>
		/// This casts to GameObject, so passing a component throws here, unlike Unity, which keeps
		/// that component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		/// <summary>Copies the object with its children and its components' field values; Awake runs on the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = original as GameObject ?? ((Component)original).gameObject;
			var copy = Copy(from, null);
			copy.name = from.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in copy.GetComponentsInChildren().ToList()) Engine.Send(c, "Awake");
			return original is Component ? copy.components[from.components.IndexOf((Component)original)] : copy;
		}

		static GameObject Copy(GameObject from, Transform parent)
		{
			var copy = new GameObject(from.name) { tag = from.tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = from.transform.localPosition;
			copy.transform.localRotation = from.transform.localRotation;
			copy.transform.localScale = from.transform.localScale;
			foreach (var c in from.components.Skip(1))
			{
				// MemberwiseClone shares reference fields such as arrays, copies private fields
				// too, and leaves references pointing at the original's objects. Unity copies
				// serialized arrays and points references within the cloned hierarchy at the
				// clone.
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				k.started = false;
				copy.components.Add(k);
			}
			foreach (var child in from.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";

		internal bool kept;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform => (Transform)components[0];

		public Animation animation => GetComponent<Animation>();

		public GUIText guiText => GetComponent<GUIText>();

		public AudioSource audio => GetComponent<AudioSource>();

		public Renderer renderer => GetComponent<Renderer>();

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			Engine.Created(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		internal IEnumerable<Component> GetComponentsInChildren() => components.Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren()));

		public bool CompareTag(string tag) => this.tag == tag;

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

		/// <summary>
		/// A tag that is not defined gives null or the first match here, unlike Unity, which throws
		/// for a tag not defined in the project.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		internal override bool Gone => gameObject.destroyed;

		public Transform transform => gameObject.transform;

		public Animation animation => gameObject.animation;

		public GUIText guiText => gameObject.guiText;

		public AudioSource audio => gameObject.audio;

		public Renderer renderer => gameObject.renderer;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public bool CompareTag(string tag) => gameObject.CompareTag(tag);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		public void StartCoroutine_Auto(IEnumerator routine) => Engine.Run(this, routine);

		public static void print(object message) => Console.Error.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>Rotation and position follow the parent; scale is kept but not applied.</summary>
	public class Transform : Component
	{
		Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform>();

		Quaternion localRotationValue = Quaternion.identity;

		Vector3 euler;

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		internal Transform root => parentTransform == null ? this : parentTransform.root;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion localRotation
		{
			get => localRotationValue;
			set
			{
				localRotationValue = value;
				euler = value.eulerAngles;
			}
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		/// <summary>Read back as set, each angle in 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get => parentTransform == null ? euler : rotation.eulerAngles;
			set
			{
				rotation = Quaternion.Euler(value);
				if (parentTransform == null) euler = new Vector3(Quaternion.Wrap(value.x), Quaternion.Wrap(value.y), Quaternion.Wrap(value.z));
			}
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}
}
