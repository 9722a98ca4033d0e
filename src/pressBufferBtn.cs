/*
 * Buff icon button. After coolDownCount, each unpaused frame advances the buffer's elapsed time,
 * fills a cooldown sprite, and a coroutine refreshes a whole-second label. Once the duration runs
 * out and the buffer is not marked as still active, the code picks the enemy or the player by
 * which controller list bufList is. If that side still has the buff, it runs the controller's
 * direct and end handlers and then removes the buff. Clicking shows the buff's description.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pressBufferBtn : MonoBehaviour {

	public Buffer buf;
	public List<Buffer> bufList;

	public Camera controller;

	private UISprite coolDownIcon;
	private UILabel coolDownLabel;
	private sceneCtl_combat combatControl;
	private bool coolDownStart = false;

	public bool isPause;

	private bool setButtonDefaultColor = false;

	void Awake () {
		coolDownIcon = transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();
		coolDownLabel = transform.FindChild("Label_countDown").GetComponent<UILabel>();
		combatControl = controller.GetComponent<sceneCtl_combat>();
	}
	void Start () {
	}
	void Update () {

		if(!setButtonDefaultColor){
			setButtonDefaultColor = true;
			transform.GetComponent<UIButton>().defaultColor = Color.white;
		}

		if(combatControl.gameIsPause()){
			return;
		}

		if(coolDownStart){
			buf.CurrentDuration += Time.deltaTime;
			coolDownIcon.fillAmount = Mathf.Lerp(0.0f, 1.0f, buf.CurrentDuration / buf.TotalDuration);

			// While isStillBuffer is set, the timer keeps running and this check repeats every
			// frame after the duration has passed.
			if( buf.CurrentDuration >= buf.TotalDuration && ! buf.isStillBuffer ){
				coolDownStart = false;

				Player dealUser;
				bool isUser;
				if( bufList == combatControl.enemyBuffer || bufList == combatControl.enemyDeBuffer ){
					dealUser = combatControl.enemy;
					isUser = false;
				}else{
					dealUser = combatControl.player;
					isUser = true;

				}
				
				if( Buffer.checkHasBuffer(dealUser, buf.ID) ){
					combatControl.check_DIR_Buffer(buf, dealUser, isUser,false);
					combatControl.check_END_Buffer(buf, dealUser);
					combatControl.removeBuffer(buf.ID, dealUser);
				}
			}
		}			
	}

	public void coolDownCount()
	{
		coolDownStart = true;
		coolDownIcon.fillAmount = 0f;
		
		StartCoroutine(updateCountDownLabel());
	}

	void OnClick () {
		combatControl.displaySkillDescription(null, buf, false);
	}

	IEnumerator updateCountDownLabel(){
		while(coolDownStart){
			// The cast truncates, so 4.7 seconds left shows 4.
			int displayCnt = (int)(buf.TotalDuration - buf.CurrentDuration);
			coolDownLabel.text = displayCnt.ToString();
			yield return new WaitForSeconds(0.9f);
		}
	}
}
