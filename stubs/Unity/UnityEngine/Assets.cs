// Stand-in for UnityEngine's assets, audio and rendering: blank placeholders that hold what the scripts set.
using System;

namespace UnityEngine
{
	public class Texture : Object { }

	public sealed class Texture2D : Texture { }

	public sealed class Sprite : Object
	{
		readonly Texture2D textureValue = new Texture2D();
		public Texture2D texture { get { return textureValue; } }
	}

	public sealed class AudioClip : Object
	{
		/// <summary>Seconds; a blank clip has none.</summary>
		public float length { get { return 0f; } }
	}

	public sealed class Font : Object { }

	public class Material : Object
	{
		public int passCount { get { return 1; } }
		public int renderQueue { get; set; } = 3000;
	}

	public class Renderer : Component
	{
		[SerializeField] Material[] materialsValue = { new Material() };
		public Material[] materials { get { return materialsValue; } set { materialsValue = value; } }
	}

	public sealed class ParticleSystemRenderer : Renderer { }

	public class Collider2D : Behaviour { }

	public sealed class BoxCollider2D : Collider2D
	{
		[SerializeField] Vector2 sizeValue = new Vector2(1f, 1f);
		public Vector2 size { get { return sizeValue; } set { sizeValue = value; } }
	}

	public sealed class AudioListener : Behaviour { }

	/// <summary>Plays silently: isPlaying is true from Play() until the clip's length has passed (a blank clip: until the
	/// next frame); a looping source stays playing.</summary>
	public sealed class AudioSource : Behaviour
	{
		[SerializeField] AudioClip clipValue;
		[SerializeField] bool loopValue;
		[SerializeField] float pitchValue = 1f, volumeValue = 1f;
		bool playing;
		int playFrame;
		double playTime;

		public AudioClip clip { get { return clipValue; } set { clipValue = value; } }
		public bool loop { get { return loopValue; } set { loopValue = value; } }
		public float pitch { get { return pitchValue; } set { pitchValue = value; } }
		public float volume { get { return volumeValue; } set { volumeValue = value; } }

		public void Play()
		{
			playing = true;
			playFrame = EngineHost.frameCount;
			playTime = EngineHost.clock;
		}

		public bool isPlaying
		{
			get
			{
				float length = clipValue is null ? 0f : clipValue.length;
				return playing && (loopValue || EngineHost.frameCount == playFrame || EngineHost.clock - playTime < length);
			}
		}
	}
}
