/*
 * Destroys its GameObject once the attached AudioSource's clip length, in seconds, has passed.
 */
using UnityEngine;

public class soundObj_buyMap : MonoBehaviour {

	void Start () {
		AudioSource auSource =  gameObject.GetComponent<AudioSource>() ;
		Destroy(gameObject, auSource.clip.length);
	}

	void Update () {
	}
}
