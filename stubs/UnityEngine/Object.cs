// Stand-in for the Unity engine, not a rebuild: objects, components and the hierarchy. Positions
// are world positions; a child does not follow its parent.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static implicit operator bool(Object o) => Alive(o);
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// This stub destroys at once and accepts only a GameObject, whereas Unity defers
		/// destruction to the end of the frame and can also destroy a component.
		/// </summary>
		public static void Destroy(Object o)
		{
			var g = (GameObject)o;
			g.destroyed = true;
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			else Engine.roots.Remove(g);
			Engine.Say("removed " + g.name);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = Clone(original, position - original.transform.position);
			clone.name += "(Clone)";
			clone.transform.rotation = rotation;
			if (!Engine.building) Engine.Enable(clone);
			return clone;
		}

		static GameObject Clone(GameObject o, Vector3 shift)
		{
			var c = new GameObject(o.name) { tag = o.tag, activeSelf = o.activeSelf };
			c.transform.position = o.transform.position + shift;
			c.transform.rotation = o.transform.rotation;
			foreach (var k in o.components) c.Attach(k.Copy());
			foreach (var t in o.transform.children) Clone(t.gameObject, shift).transform.parent = c.transform;
			return c;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.roots.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed
			&& (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : Engine.roots.Contains(this));

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			if (Engine.building) return;
			Engine.Say((value ? "shown " : "hidden ") + name);
			// Awake and OnEnable run only on the first activation here. Unity calls OnEnable again
			// each time the object becomes active.
			if (activeInHierarchy) Engine.Enable(this);
		}

		public bool CompareTag(string value) => tag == value;

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// Active objects of the loaded scene only.
		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public enum Space { Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Engine.roots.Remove(gameObject);
				parentTransform = value;
				value.children.Add(this);
			}
		}

		public Vector3 forward => rotation * Vector3.forward;
		/// <summary>
		/// This stub only matches the name of a direct child, whereas Unity's Transform.Find also
		/// takes a path such as "a/b".
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);

		public void Rotate(Vector3 eulers, Space relativeTo) => rotation = rotation * Quaternion.Euler(eulers);

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg,
				Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class RequireComponent : System.Attribute
	{
		/// <summary>
		/// The type is ignored here. Unity adds the required component when the script is added.
		/// </summary>
		public RequireComponent(System.Type type) { }
	}
}
