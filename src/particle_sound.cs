using UnityEngine;

/// <summary>
/// Plays one UI sound for each particle collision that raises the count above the highest count
/// already heard.
/// </summary>
public class particle_sound : MonoBehaviour {
	public audio_manager.SoundList sound;
	private int _numberOfParticles;
	private bool alreadyCollision;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnParticleCollision( GameObject other ){
		// The live particle count only ever raises _numberOfParticles, so once it is high, new
		// collisions stay silent until the count grows past it.
		if( GetComponent<ParticleSystem>().particleCount > _numberOfParticles ){
			audio_manager.playUISoundClip(sound);
			++_numberOfParticles;
		}
	}
}
