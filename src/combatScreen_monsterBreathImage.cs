/*
 * When the combat controller's hundred-fist combo flag is set, each tap on the monster's breath
 * image applies the combo damage, shakes the image, plays an unarmed hit sound and spawns a hit
 * effect under the controller's root. Taps at other times do nothing.
 */
using UnityEngine;

public class combatScreen_monsterBreathImage : MonoBehaviour {

	private sceneCtl_combat ctlScript;

	void Start () {
		ctlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}

	void Update () {
	    
	}

	//玩家按下呼吸按鈕
	void OnClick()	
	{
		//連段技，再次逐一點擊怪物呼吸 造成傷害 和 顯示特效
		if(ctlScript.gFlag_HundredFist){
			
			ctlScript.ComposeEffect_HundredFist_damage();

			// shake怪物呼吸表示受到攻擊
			Vector3 ori_Pos = transform.GetComponent<TweenPosition>().from;
			// Each tap picks a new target offset from the tween's start by
			// GlobatData.rndValue(-10,10) on x and y. Replaying from the beginning then gives a
			// short jolt.
			transform.GetComponent<TweenPosition>().to = new Vector3(ori_Pos.x + GlobatData.rndValue(-10,10), ori_Pos.y + GlobatData.rndValue(-10,10), 0);
			transform.GetComponent<TweenPosition>().ResetToBeginning();
			transform.GetComponent<TweenPosition>().PlayForward();

			//Play hitted sound
			audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.hit_unarmed);


			GameObject effectPrefab = (GameObject)Resources.Load("Animate/EffectP_HundredFist");
			
			if(effectPrefab != null)
			{
				NGUITools.AddChild(ctlScript.gRoot, effectPrefab);
			}
		}
	}
}
