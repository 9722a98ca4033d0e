/*
 * Starts a scene transition by itself on the first frame, after transferDelay seconds, and lets a
 * tap start it at once instead. Both paths choose the same target scene, then hide the particle
 * effect and, if stopBGM is set, stop the background music.
 */
using UnityEngine;

public class levelTransferAutomatically : MonoBehaviour {

	public float transferDelay;
	public GlobatData.sceneList levelToTransfer;
	public ParticleSystem particelEffect;
	public bool isStartStoryScreen;
	public float fadeOutDurition = 0.5f;
	public float fadeInDurition = 0.5f;
	public bool stopBGM = true;			// Default is true
	
	bool doOnce = true;
	bool tapOnce = true;
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs on the first Update only, since doOnce is cleared after the block. On a story
		// screen, a player whose first-play guide bit is unset is sent to the game guide scene
		// instead of levelToTransfer.
		if(doOnce) {
			string sceneText 			= GlobatData.getSceneName(levelToTransfer);
			if (isStartStoryScreen) {
				if(!GlobatData.ChkGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY)) {
					sceneText 			= GlobatData.getSceneName(GlobatData.sceneList.scene_gameGuide);
				}
			}
			GlobatData.setLevelTranslation(transferDelay, fadeOutDurition, fadeInDurition, sceneText);
			// Scheduled with the same delay that was handed to setLevelTranslation.
			Invoke ("disableParticle", transferDelay);
		}
		
		doOnce = false;
	}
	
	void disableParticle() {
		if(particelEffect != null) {
			particelEffect.gameObject.SetActive (false);
		}
		// stop bgm here.
		if(stopBGM) {
			audio_manager.stopBGM ();
		}
	}
	
	void OnClick() {
		if (!tapOnce) {
			return;
		}
		
		tapOnce = false;
		Debug.Log ("Tap to skip");

		string sceneText 			= GlobatData.getSceneName (levelToTransfer);
		if (isStartStoryScreen) {			
			if(!GlobatData.ChkGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY)) {
				sceneText 			= GlobatData.getSceneName(GlobatData.sceneList.scene_gameGuide);				
			}
		}   	

		GlobatData.setLevelTranslation (0.0f, fadeOutDurition, fadeInDurition, sceneText);

		if(stopBGM) {
			audio_manager.stopBGM ();
		}
		disableParticle ();
	}
}
