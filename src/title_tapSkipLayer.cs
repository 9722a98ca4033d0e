/*
 * On the first tap only, starts a transition to the chosen scene using the configured delay and
 * fade durations. Later taps are ignored because doOnce stays false.
 */
using UnityEngine;

public class title_tapSkipLayer : MonoBehaviour {

	public float transferDelay;
	public GlobatData.sceneList levelToTransfer;
	public levelTransferAutomatically levelTransferScript;
	public float fadeOutDurition = 0.5f;
	public float fadeInDurition = 0.5f;
	
	bool doOnce = true;
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick() {
		if(doOnce) {
			string sceneText 						= GlobatData.getSceneName(levelToTransfer);
			GlobatData.setLevelTranslation(transferDelay, fadeOutDurition, fadeInDurition, sceneText);
		}
		
		doOnce = false;
	}
}
