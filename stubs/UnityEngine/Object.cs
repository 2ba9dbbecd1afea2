// Stands in for Unity: the engine's objects, game objects and components, as far as the scripts use
// them. It is not the engine; Host.cs runs the frame loop that sends the scripts their messages.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool Gone => destroyed;

		/// <summary>
		/// A destroyed object compares equal to null and is false as a bool, as in the engine.
		/// </summary>
		public static implicit operator bool (Object o) => !(o is null) && !o.Gone;
		public static bool operator == (Object a, Object b) => !a || !b ? !a && !b : ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => other is Object o && this == o;
		public override int GetHashCode () => base.GetHashCode ();

		/// <summary>
		/// Copies a game object with its components; the copy wakes at once when its scene runs.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject (source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.components.Add (c.CopyTo (copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Wake (copy);
			return copy;
		}

		/// <summary>
		/// Destroys the object at the end of the frame in which t seconds of game time have run.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) => Host.Destroy (obj, t);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool awoken;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () => (T)AddComponent (typeof (T));

		public Component AddComponent (System.Type componentType)
		{
			var c = (Component)System.Activator.CreateInstance (componentType);
			c.gameObject = this;
			components.Add (c);
			if (awoken)
				Host.Send (c, "Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof (T));

		public Component GetComponent (System.Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		/// <summary>
		/// An object first switched on in a running scene gets its Awake then.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
			Host.Wake (this);
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		internal override bool Gone => destroyed || gameObject.destroyed;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();

		internal Component CopyTo (GameObject owner)
		{
			var c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			c.started = false;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler (value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		internal bool Live => enabled && gameObject.activeSelf && !Gone;

		/// <summary>
		/// The engine's own work for this component, once a frame after the scripts' Update.
		/// </summary>
		internal virtual void EngineUpdate () { }
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the named method of this script after that many seconds of game time; each call
		/// queues one more.
		/// </summary>
		public void Invoke (string methodName, float time) => Host.Invoke (this, methodName, time);

		/// <summary>
		/// Drops every queued call of the named method of this script.
		/// </summary>
		public void CancelInvoke (string methodName) => Host.CancelInvoke (this, methodName);
	}

	public class Collider : Component
	{
		/// <summary>
		/// The stand-in's colliders are spheres about their transform's position.
		/// </summary>
		public float radius = 0.5f;
	}
}
