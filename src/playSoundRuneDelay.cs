using UnityEngine;

/// <summary>
/// Plays one rune sound a delay after the object starts.
/// </summary>
public class playSoundRuneDelay : MonoBehaviour {
	public audio_manager.RuneSoundList sound;
    public float delay;
	// Use this for initialization
	void Start () {
        // Invoke finds the method by name, so renaming playSound silences this.
        Invoke("playSound", delay);
	}
	
	// Update is called once per frame
	void Update () {
	}

    void playSound() {
        audio_manager.playRuneSoundClip(sound);
    }
}
