/*
 * Rewards tapping the dungeon background with gold while the scene is not paused. Each coin needs
 * more taps than the previous one, and every coin spawns a short-lived coin-drop particle at the
 * tap point.
 */
using UnityEngine;

public class dungeonExplore_backgroundScroll : MonoBehaviour {
	
	public sceneCtl_dungeonExplore	controlScript;
	
	private int 	clickCount;
	private int		coinGot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		if( !controlScript.isPause ){
			clickCount++;
			// Because the check is "greater than", the first coin comes on the 4th tap. After that
			// the count resets and coinGot is 1, so the next coin needs more than 8, that is 9
			// taps.
			int requireClick	= 3 + coinGot * 5;
			
			if( clickCount > requireClick ){
				coinGot++;
				clickCount	= 0;
				
				addCoin();
				GlobatData.addGold(1);
				audio_manager.playUISoundClip( audio_manager.SoundList.dungeon_explore_tap_coin );
			}
		}
	}
	
	private void addCoin(){
		string clickedEffectPath	= "Particle/Particle_CoinDrop";
		GameObject clickedEffectObj = (GameObject)Resources.Load(clickedEffectPath);
		GameObject clickedEffect = NGUITools.AddChild(gameObject, clickedEffectObj);
		
		// Converts the mouse screen position through the UI camera into this object's local space
		// so the particle appears under the finger.
		clickedEffect.transform.localPosition = transform.worldToLocalMatrix.MultiplyPoint(UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition));
		DestroyObject(clickedEffect, 2);
	}
}
