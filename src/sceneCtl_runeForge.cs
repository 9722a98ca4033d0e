/*
 * Runs the rune forge scene, where the player raises the first rune of one equipped skill by a
 * random amount. Start builds a local Player from the global skill slots and fills the buttons. A
 * button click calls runeLevelUpconfirm, which stores the chosen skill for pressConfirmYesButton.
 * That method writes the level gain to global data, shows the result and effect panel, and plays
 * timed sounds. Later, enableResultLabel arms the tap layer, which leads to the combat result
 * scene. If no rune can be enhanced, only the path to that scene is offered.
 */
using UnityEngine;
using System.Collections;

public class sceneCtl_runeForge : MonoBehaviour {

    // 招式按鈕
    public GameObject[] skillButtons;
	public UILabel label_confirmMessage;
	public TweenAlpha panel_confirmMessage;
	public GameObject panel_enhanceEffect;
	public GameObject btn_confirmYES;
	public GameObject btn_confirmNO;
	public GameObject btn_exit;
	
	public UITexture enhanceTexture;
	public UISubLabel label_enhanceResult;
	
	public GameObject panel_label;
	
	public tapToContinue tapLayer;
	
	private Player player;
	private Skill currentSelectSkill;
	private int enhanceValue;
	private bool anyRuneCanBeEnhance = false;

	private void Awake ()
	{
		if(GlobatData.gv().TEST_FLAG_COMBAT_SCENE)
		{
			GlobatData.gameDataInit(false);
		}
	}

	private void Start ()
	{
		player = new Player();
		
		player.skill01 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(1));
		player.skill02 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(2));
		player.skill03 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(3));
		player.skill04 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(4));
		player.skill05 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(5));
		player.skill06 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(6));
		
		tapLayer.tapScreen = goCombatResultScreen;
		
        setButton();
	}

	private void Update ()
	{
		
	}
	
    private void setButton()
    {
        // 設定按鈕的圖示
        for (uint i = 0; i < skillButtons.Length; i++)
        {
            // Button index i maps to skill slot i + 1, because the global slots are numbered from
            // 1.
            setButtonIcon(i, GlobatData.getPlayerSkill(i + 1));

			// The flag becomes true when at least one equipped rune can be
			// upgraded.
			if (Rune.runeCanBeEnhance(GlobatData.getPlayerSkill(i + 1)))
				anyRuneCanBeEnhance = true;
        }

		// With nothing to enhance, the confirm window opens at once and offers only the exit
		// button.
		if (!anyRuneCanBeEnhance)
		{
			label_confirmMessage.text = Localization.Get("UI_RuneForgeNoAnyRune");
			btn_confirmYES.SetActive(false);
			btn_confirmNO.SetActive(false);
			btn_exit.SetActive(true);
			
			panel_confirmMessage.PlayForward();
		}
    }
	
    
	
	private void setButtonIcon(uint btnNum, Rune.RuneGameList runeID)
    {
		// Index btnNum picks from these six skills, so btnNum 2 gives skill03. The buttons
		// therefore line up with the slots used in setButton.
		Skill[] _skillList = new Skill[] {player.skill01, player.skill02, player.skill03, player.skill04, player.skill05, player.skill06};
        
        GameObject button = skillButtons[btnNum];
		pressForgeSkillBtn pressBtn = button.GetComponent<pressForgeSkillBtn>();
		UITexture btnTexture = button.transform.FindChild("btnTexture").GetComponent<UITexture>();
		
		
		
		// An empty slot hides its button entirely and leaves that button's playerSkill unset.
		if (runeID == Rune.RuneGameList.RUNE_NULL)
		{
			button.SetActive(false);
			btnTexture.enabled = false;
			return;
		}
		
		pressBtn.playerSkill = _skillList[btnNum];
        btnTexture.enabled = true;
        string imagePath = GlobatData.getRuneImage(runeID);
        pressBtn.normalImage = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));
        
		imagePath = GlobatData.getRunePressedImage(runeID);
        pressBtn.pressedImage = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));

		pressBtn.label_skillName.text = Rune.getPlayerRune(pressBtn.playerSkill.r1).name;
		
        btnTexture.mainTexture = pressBtn.normalImage;
    }
	
    public void runeLevelUpconfirm(Skill playerSkill)
    {
		// When the rune cannot be enhanced, YES is hidden and currentSelectSkill keeps its
		// previous value.
		if (!Rune.runeCanBeEnhance(playerSkill.r1))
		{
			label_confirmMessage.text = Localization.Get("UI_RuneForgeCannotEnhance");
			btn_confirmYES.SetActive(false);
		}
		else
		{
			string _message = Localization.Get("UI_RuneForgeConfirm");
			_message = _message.Replace("{rune}", Rune.getBaseRune(playerSkill.r1).name);
			_message = _message.Replace("{lv}", (playerSkill.r1Lv).ToString());
			label_confirmMessage.text = _message;
			
			currentSelectSkill = playerSkill;
			btn_confirmYES.SetActive(true);
		}
		
		panel_confirmMessage.PlayForward();
    }
	
	public void pressConfirmYesButton()
	{
		// 老人訓練所(已經滿等)
		if(!anyRuneCanBeEnhance)
		{
			goCombatResultScreen();
			return;
		}
		
		// The roll is capped so the level does not pass 5 for compose-group runes or 20 for other
		// runes. For example, at level 19 a roll of 3 becomes 20 - 19 = 1.
		enhanceValue = GlobatData.rndValue(1, 3);
		
		if(Rune.runeIsComposeGroup(currentSelectSkill.r1))
		{
			if(enhanceValue > 5 - currentSelectSkill.r1Lv)
				enhanceValue = 5 - currentSelectSkill.r1Lv;
		}
		else
		{
			if(enhanceValue > 20 - currentSelectSkill.r1Lv)
				enhanceValue = 20 - currentSelectSkill.r1Lv;
		}
		
		string _message = Localization.Get("UI_RuneForgeEnhanceResult");
		_message = _message.Replace("{rune}", Rune.getBaseRune(currentSelectSkill.r1).name);
		_message = _message.Replace("{enlv}", enhanceValue.ToString());
		_message = _message.Replace("{lv}", (currentSelectSkill.r1Lv + enhanceValue).ToString());
		
		// The level is raised through global data one step for each point of gain.
		for(int i = 0; i < enhanceValue; i++)
			GlobatData.addRuneLv(currentSelectSkill.r1);
		
		label_enhanceResult.setTextContent(_message);
		
		panel_confirmMessage.PlayReverse();
				
		string imagePath = GlobatData.getRuneImage(currentSelectSkill.r1);
		enhanceTexture.mainTexture = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));
		
		panel_enhanceEffect.SetActive(true);
		audio_manager.stopBGM();
		StartCoroutine(playEnhanceSound());
	}
	
	private IEnumerator playEnhanceSound ()
	{
		// The waits add up, so the sounds play 0.5, 2.0 and 3.0 s after confirmation.
		yield return new WaitForSeconds(0.5f);
		audio_manager.playUISoundClip(audio_manager.SoundList.god_selected);
		
		yield return new WaitForSeconds(1.5f);
		audio_manager.playEventSoundClip(audio_manager.EventSoundList.event_runeForgeBegin);
		
		yield return new WaitForSeconds(1.0f);
		audio_manager.playEventSoundClip(audio_manager.EventSoundList.event_runeForgeHit);
	}
	
	// 從動畫呼叫，動畫結束後才出現
	public void enableResultLabel()
	{
		panel_label.gameObject.SetActive(true);
		audio_manager.playEventSoundClip(audio_manager.EventSoundList.event_map_shard_got);
		// After 4 s a tap calls goCombatResultScreen, the handler assigned in Start.
		tapLayer.enableTapAfter(4.0f);
	}
	
	public void goCombatResultScreen()
	{
		audio_manager.playUISoundClip(audio_manager.SoundList.main_menu_Advenure);
		audio_manager.stopBGM();
		
		GlobatData.gv().isBossFight = true;
		
		string _nextSceneName = GlobatData.getSceneName(GlobatData.sceneList.scene_CombatResult);
		GlobatData.setLevelTranslation(0.0f, 0.5f, 0.5f, _nextSceneName);
	}
}
