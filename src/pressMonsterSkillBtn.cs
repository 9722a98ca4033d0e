/*
 * Countdown button for the monster's next skill. skillCountdown arms it, and each frame that the
 * game is not paused and the enemy is not dazed fills two gauge sprites. When time is up, it grows
 * the monster image, has the controller apply the skill, plays its fade and rotation tweens and
 * disarms itself. In guided combat, presses and clicks are ignored, and inactive clicks are
 * ignored as well.
 */
using UnityEngine;

public class pressMonsterSkillBtn : MonoBehaviour {
	public Texture2D normalImage;
	public Texture2D pressedImage;
	public Rune.RuneGameList skillID;
	
	public UISprite countL;
	public UISprite countR;

	private sceneCtl_combat controller;

	public float totalSkillTime;
	public float currentSkillTime;

	public combatScreen_monsterImage monImageCtl;

	private bool btnIsActive = false;

	void Start () {
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}

	void Update () {

		if(controller.gameIsPause() || !btnIsActive){
			return;
		}

		if(controller.checkEnemyDazeFlag()){
			return;
		}

		currentSkillTime += Time.deltaTime;
		// For example, 1.5 s into a 3 s countdown both halves show half full.
		countL.fillAmount = Mathf.Lerp(0f, 1f, currentSkillTime/totalSkillTime);
		countR.fillAmount = Mathf.Lerp(0f, 1f, currentSkillTime/totalSkillTime);


		if(currentSkillTime >= totalSkillTime){
			monImageCtl.setContainerScale();
			controller.applyMonsterSkill();
			transform.GetComponent<TweenAlpha>().PlayForward();
			transform.GetComponent<TweenRotation>().PlayForward();

			btnIsActive = false;
		}
	}

	public void updateSkillCountDownTime(float totalTime){
		totalSkillTime = totalTime;
	}

	public void disableSkillBtn(){
		transform.gameObject.SetActive(false);
	}

	public void skillCountdown(float totalTime){
		totalSkillTime = totalTime;
		currentSkillTime = 0.0f;
		countL.fillAmount = 0.0f;
		countR.fillAmount = 0.0f;

		transform.GetComponent<TweenAlpha>().ResetToBeginning();
		// Rewinding the fade and reversing the rotation undo what the finishing step played.
		transform.GetComponent<TweenRotation>().PlayReverse();
		btnIsActive = true;

		transform.gameObject.SetActive(true);
	}

	void OnPress(bool isPressed)
	{
		if(GlobatData.gv().isGuideCombat) return;

		UITexture texture = transform.FindChild("btnTexture").GetComponent<UITexture>();
		if(isPressed){
			texture.mainTexture = pressedImage;
		}else{
			texture.mainTexture = normalImage;
		}
	}

	void OnClick(){

		if(GlobatData.gv().isGuideCombat || ! btnIsActive) return;

		controller.displaySkillDescription(controller.currentMonsterSkill, null, false);

	

	}
}
