/*
 * Plays sound effects and music as one shared instance that survives scene loads. Every named
 * effect method goes through playSound, which drops the clip when soundOn is false. randomMusic
 * picks one of musicClips only while musicOn is true. Both flags are replaced from
 * Profile.instance in Start, so the inspector values are defaults only until then.
 */
using UnityEngine;

/// <summary>
/// Singleton that plays the game's sounds and music; musicOn and soundOn start from the Profile's
/// stored settings.
/// </summary>
public class LORVOFENAudio : MonoBehaviour {

	public static LORVOFENAudio instance;
	public AudioClip clickClip;
	public AudioClip unlockClip;
	public AudioClip kickoffClip;
	public AudioClip goalClip;
	public AudioClip jumpClip;
	public AudioClip[] musicClips;
	public AudioSource soundSource;
	public AudioSource musicSource;
	public bool musicOn = true;
	public bool soundOn = true;

	/// <summary>
	/// The first object to wake becomes instance, and the game object of any later copy is
	/// destroyed.
	/// </summary>
	void Awake(){
		if (instance == null) {
			instance = this;
		} else if (instance != this){
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Start runs after Awake, so Profile.instance must already exist by the first frame.
	/// </summary>
	void Start () {
		musicOn = Profile.instance.isMusic ();
		soundOn = Profile.instance.isSound ();
	}

	public void onClickBtn(){
		playSound (clickClip);
	}

	public void unlock(){
		playSound (unlockClip);
	}

	public void startSound(){
		playSound (kickoffClip);
	}

	public void goalSound(){
		playSound (goalClip);
	}

	public void jumpSound(){
		playSound (jumpClip);
	}

	public void randomMusic(){
		if (musicOn) {
			// The int overload of Random.Range excludes the upper bound, so with 3 clips the index
			// is 0, 1 or 2.
			musicSource.clip = musicClips [Random.Range (0, musicClips.Length)];
			playMusic ();
		}
	}

	/// <summary>
	/// playMusic and stopMusic ignore musicOn; only randomMusic checks it.
	/// </summary>
	public void playMusic(){
		musicSource.Play ();
	}

	public void stopMusic(){
		musicSource.Stop ();
	}

	void playSound(AudioClip clip){
		if (soundOn) {
			soundSource.PlayOneShot (clip);
		}
	}
}
