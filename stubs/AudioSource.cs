// Stand-in for the Unity engine, not the engine: each sound that starts is reported on standard output.
namespace UnityEngine {
	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			if (clip != null) {
				isPlaying = true;
				System.Console.WriteLine ("[play] " + clip.name);
			}
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip) {
			System.Console.WriteLine ("[sound] " + clip.name);
		}
	}
}
