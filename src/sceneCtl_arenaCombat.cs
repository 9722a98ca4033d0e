/*
 * Arena opening sequence. For a plain arena fight, with none of the summon, return-from-summon,
 * gregarious or arena-summon flags set, Start holds combat back: it sets waitArenaTitle, hides the
 * return button's parent, dims the monster breath image and disables the skill buttons. The next
 * Update runs once, guarded by initDone, and schedules the round title after one second and the
 * fade sound after 3.25 s. combatStart reverses the hold; nothing in this class calls it or
 * playStartLabelSound.
 */
using System;
using UnityEngine;

public class sceneCtl_arenaCombat : MonoBehaviour {

    public UISubLabel label_combatStartMessage;
	public UITexture texture_labelBG;
	public GameObject roundLabelBG;

	private bool initDone;

	

	private sceneCtl_combat controlScript;

	// Use this for initialization
	void Start () {

		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();

		// DestroyObject only takes effect at the end of the frame, so Start continues. The
		// condition below repeats the arena check, so nothing else happens for non-arena fights.
		if(!GlobatData.gv().isArenaFight){
			DestroyObject(transform.gameObject);
		}

		if(GlobatData.gv().isArenaFight && !initDone && !GlobatData.gv().isSummonCombat && !GlobatData.gv().isReturnFromSummonCombat && !GlobatData.gv().isGregariousCombat && !GlobatData.gv().isArenaSummonCombat){

			controlScript.waitArenaTitle = true;
			
			controlScript.returnBtn.transform.parent.gameObject.SetActive(false);
			
			controlScript.monsterBreathImage.color = new Color(0.4f,0.4f,0.4f,1.0f);
			
			controlScript.disableSkillButton();
		}
	}
	
	// Update is called once per frame
	void Update () {

		// This is the same condition as in Start, and initDone makes sure the two Invoke calls are
		// scheduled only once.
		if(GlobatData.gv().isArenaFight && !initDone && !GlobatData.gv().isSummonCombat && !GlobatData.gv().isReturnFromSummonCombat && !GlobatData.gv().isGregariousCombat && !GlobatData.gv().isArenaSummonCombat){
			initDone = true;

			Invoke("displayStartLabel",1.0f);

			Invoke("playStartLabelFadeSound",3.25f);
		}
	}

	void displayStartLabel(){

		int round = GlobatData.gv().arenaRound;
		// Round 0 shows the start message. Round 4 in a ladder fight shows the final-round text.
		// Any other round fills "{r}" with round + 1, so round 2 shows 3. All non-zero rounds swap
		// the texture background for roundLabelBG.
		if(round == 0){

			label_combatStartMessage.setTextContent(Localization.Get("Arena_Message_StartCombat"));
			
		}else if(round == 4 && GlobatData.gv().isLadderFight){
			
			texture_labelBG.enabled = false;
			roundLabelBG.SetActive(true);
			
			string roundString = Localization.Get("Arena_Message_RoundFinal");
			
			label_combatStartMessage.setTextContent(roundString);
			
		}else{
			texture_labelBG.enabled = false;
			roundLabelBG.SetActive(true);
			string roundString = Localization.Get("Arena_Message_Round");

			roundString = roundString.Replace("{r}",(round+1).ToString());

			label_combatStartMessage.setTextContent(roundString);
		}
		
		
		label_combatStartMessage.gameObject.SetActive(true);
	}

	/// <summary>
	/// Reverses Start's hold: clears the wait flag, shows the return button's parent again,
	/// re-enables the skill buttons and sets the breath image back to white.
	/// </summary>
	public void combatStart(){

		controlScript.waitArenaTitle = false;
		
		controlScript.returnBtn.transform.parent.gameObject.SetActive(true);
		
		controlScript.enableSkillButton();
		
		controlScript.monsterBreathImage.color = Color.white;
	}

	public void playStartLabelSound(){
		
		audio_manager.playUISoundClip( audio_manager.SoundList.effect_dungeon_explore_boss_shake );
	}
	
	private void playStartLabelFadeSound(){
		
		audio_manager.playUISoundClip( audio_manager.SoundList.effect_arena_combat_start );
	}
}
