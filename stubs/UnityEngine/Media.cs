// Stands in for Unity: animation, animator, sound and navigation components, and the assets they use.
// Clips, sounds and textures are blank placeholders; the components keep what they were told to play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object { }

	public class AudioClip : Object { }

	public class Texture : Object { }

	public enum WrapMode
	{
		Default = 0,
		Loop = 2
	}

	public class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this[string name] => states.TryGetValue (name, out AnimationState state) ? state : states[name] = new AnimationState { name = name };

		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying (string name) => playing == name;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) => bools[name] = value;
		public bool GetBool (string name) => bools.TryGetValue (name, out bool value) && value;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// The host hears the clip: it is added to Host.Sounds.
		/// </summary>
		public void PlayOneShot (AudioClip clip)
		{
			if (Live)
				Host.Sounds.Add (clip);
		}
	}

	/// <summary>
	/// Walks its object straight toward its destination, speed units a second, while it is enabled.
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? target;

		public Vector3 destination {
			get => target ?? transform.position;
			set => target = value;
		}

		public float remainingDistance => Vector3.Distance (transform.position, destination);

		internal override void EngineUpdate ()
		{
			transform.position = Vector3.MoveTowards (transform.position, destination, speed * Time.deltaTime);
		}
	}
}
