/*
 * Forces this renderer's shared material onto a chosen render queue, in the editor and in play,
 * optionally only on the first play frame.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParticleForNGUI : MonoBehaviour {
	
	public bool runOnlyOnce = false;
	public int renderQueue = 3000;
	
	void Start(){
		Update();
	}
	
	void Update () {
		if (renderer != null && renderer.sharedMaterial != null){
			// This edits the shared material, so every renderer using that material takes the new
			// queue.
			renderer.sharedMaterial.renderQueue = renderQueue;
		}
		
		if(runOnlyOnce && Application.isPlaying){
			this.enabled = false;	
		}
	}
}
