/*
 * Destroys its game object once the attached particle system reports no live particles.
 */
using UnityEngine;

public class ParticleSystemAutoDestroy : MonoBehaviour {
  private ParticleSystem ps;
  public void Start() {	
    ps = GetComponent<ParticleSystem> ();
  }
  public void Update() {
    if (ps && !ps.IsAlive()) {
      GameObject.Destroy(gameObject);
    }
  }
}
