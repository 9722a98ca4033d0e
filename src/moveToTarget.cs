/*
 * Each frame after Update, pulls this object's particles toward target, stopping any that come
 * within 0.1 units of it.
 */
using UnityEngine;


//use particle as target
public class moveToTarget : MonoBehaviour {

	public Transform target;
	private float power = 5;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {

	}
	
	void LateUpdate() {
		
		ParticleSystem particleSys = GetComponent<ParticleSystem>();
		ParticleSystem.Particle [] particles = new ParticleSystem.Particle[1000];
		// Reads at most 1000 particles; length is how many were copied, and only those are written
		// back.
		int length = particleSys.GetParticles(particles);
		Debug.Log ("length = " +  length);
		for (int i = 0; i < length; i ++) {

			// apply a force
			Vector3 diff = target.position - particles[i].position;
			if(diff.magnitude < 0.1){
				particles[i].velocity = new Vector3(0,0,0);
			}else{
			// diff scaled by power/|diff|² adds power/|diff| per second: at 2 units away with
			// power 5, speed grows 2.5 units/s each second.
			particles[i].velocity += diff * (power / diff.sqrMagnitude * Time.deltaTime);
			}
		}
		
		
		particleSys.SetParticles(particles, length);
	}

	
}
