/*
 * Ends the sand effect: stopEffect gives the three main sand systems a gravity modifier of 1.0 so
 * their particles fall, and stops the three dust systems.
 */
using UnityEngine;

public class runeEffect_sand : MonoBehaviour {
	
	public ParticleSystem sandMain01;
	public ParticleSystem sandMain02;
	public ParticleSystem sandMain03;
	
	public ParticleSystem dust01;
	public ParticleSystem dust02;
	public ParticleSystem dust03;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void stopEffect(){
		
		sandMain01.gravityModifier = 1.0f;
		sandMain02.gravityModifier = 1.0f;
		sandMain03.gravityModifier = 1.0f;
		
		dust01.Stop();
		dust02.Stop();
		dust03.Stop();
	}
}
