// Stand-in of Unity's built-in components and assets that the game's scripts touch: no physics,
// rendering or sound is made, each keeps what the scripts set so that the host can show it.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public string state { get; private set; }

		public void Play(string stateName)
		{
			state = stateName;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Halo : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}
}
