// Stand-in for the Unity engine's rendering, GUI, animation and audio components (Animation,
// GUIText, GUITexture, Texture, Material, Renderer, ParticleRenderer, AudioSource, AudioClip):
// nothing is drawn or heard; they hold the state that the host prints.
using System;

namespace UnityEngine
{
	/// <summary>Plays one of its clips at a time, until another one is cross-faded.</summary>
	public class Animation : Behaviour
	{
		public string[] clips = new string[0];

		public string playing { get; private set; }

		public bool isPlaying => playing != null;

		public bool IsPlaying(string name) => playing == name;

		public void CrossFade(string animation, float fadeLength)
		{
			if (Array.IndexOf(clips, animation) >= 0) playing = animation;
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text = "";

		public Material material = new Material();

		public Vector2 pixelOffset;
	}

	public class Texture : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class ParticleRenderer : Renderer
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Console.Error.WriteLine("audio: " + clip.name);
	}
}
