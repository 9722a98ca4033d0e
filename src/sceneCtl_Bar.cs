/*
 * Runs the tavern scene: on start it shows any pending transfer message, plays the tavern music
 * and picks which navigation button to show. Spending 10 gold on a whisper disables the main
 * buttons and shows a random rumour with its NPC voice; a few rumour ids also pay out a reward.
 * The mission dialog runs as a chain of callbacks: talkStart branches on the global mission's
 * progress, and each button leads to receiveMission, startMission, completeMission, changeMission
 * or nextMission. Each of these redraws the one shared event window through setEventWindow.
 * nextMission loops back to talkStart.
 */
using UnityEngine;

public class sceneCtl_Bar : MonoBehaviour
{
	public UIButton		btn_whisper;
	public UIButton		btn_rumor;
	public UIButton		btn_GambleGame;
	public UIButton		btn_back;
	public UILabel		label_npc_title;
	public UILabel		label_mission_difficult;
	
	public UILabel		label_rumor_message;
	
	public eventOptionPanel eventWindow;
	public TweenAlpha	eventMessageTween;
	public TweenAlpha	npcTalkDialogTween;
	
	/// <summary>
	/// Clip name replayed by playNPCSound; setRumorMessage, setBartenderMessage and setEventWindow
	/// each overwrite it, so the clip set last is the one played.
	/// </summary>
	private string	lastNPCSound;
	
	/// <summary>
	/// Indexed by rumour NPC id minus one, so ids 1..26 map to entries 0..25 and the order must
	/// match the Bar_Rumor_NPC title keys.
	/// </summary>
	private string[] NPCSoundArray = new string[]{
		"01半獸人惡狠狠",
		"02喝醉的人類",
		"03矮人",
		"04精靈女士",
		"05人類女孩",
		"06哥布林",
		"07某個壯漢",
		"08半獸人女子",
		"09人類男子",
		"10一位白髮老人",
		"11半精靈男性",
		"12哥布林",
		"13這個女侍",
		"14瘦弱的男子",
		"15精明的男性",
		"16年輕女性",
		"17滿身汙穢的人",
		"18禿頭男性",
		"19這個半獸人",
		"20這個人微笑",
		"21這個精靈",
		"22一位人類",
		"23他壓低著音量",
		"24奇裝異服的女子",
		"25男子口齒不清",
		"26不發一語的先生",
	};
	
	public GameObject label_misionComplete;
	public GameObject mainScreenBtn;
	public GameObject backBtn;
	
// Use this for initialization
	void Start ()
	{
		// The transfer flag is one-shot: it is cleared right after the delayed message is queued,
		// so entering the scene again shows nothing. The key gets a random suffix, e.g.
		// "UI_DialogMsg_Transfer02".
		if(GlobatData.gv().isBeenTransfer){
			StartCoroutine(GlobatData.displayMessageDialogDelay(Localization.Get("UI_DialogMsg_Transfer0" + GlobatData.rndValue(1,3))
				,1f));
			GlobatData.gv().isBeenTransfer = false;
		}		
		
		audio_manager.playBGM(audio_manager.BGMList.BGM_BAR);
		if(GlobatData.getGlobalMission().progress == Mission.MissionProgress.MP_COMPLETE){
			label_misionComplete.SetActive(true);
		}
		else{
			label_misionComplete.SetActive(false);
		}

		// Whether an object named "UI Root" exists decides which of the two navigation buttons is
		// visible; exactly one is active.
		GameObject uisRoot = GameObject.Find ("UI Root");
		if(uisRoot != null)
		{
			mainScreenBtn.SetActive(false);
			backBtn.SetActive(true);
		}
		else
		{
			mainScreenBtn.SetActive(true);
			backBtn.SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void displayWhisperDialog()
	{
		// A whisper costs 10 gold. With 9 or less, the purchase prompt (argument 1) is shown and
		// nothing is deducted.
		if( GlobatData.getGold() < 10)
		{
			GlobatData.displayIAPAskMessageDialog(1);

			audio_manager.playUISoundClip(audio_manager.SoundList.UI_stage_btn);
		}
		else
		{
			GlobatData.addGold(-10);
			audio_manager.playUISoundClip(audio_manager.SoundList.UI_btn_buy_rune);
			
			npcTalkDialogTween.PlayForward();
			// Locks the four main buttons while the NPC dialog is up; only enableMainButton turns
			// them back on.
			disableMainButton();
			
			setRumorMessage();
		}
	}
	
	public void disableMainButton()
	{
		btn_whisper.isEnabled 		= false;
		btn_rumor.isEnabled			= false;
		btn_GambleGame.isEnabled	= false;
		btn_back.isEnabled			= false;
	}
	
	public void enableMainButton()
	{
		btn_whisper.isEnabled 		= true;
		btn_rumor.isEnabled			= true;
		btn_GambleGame.isEnabled	= true;
		btn_back.isEnabled			= true;
	}
	
	public void setRumorMessage()
	{
		// One id drives both the title key and the voice, e.g. 7 gives "Bar_Rumor_NPC07" and
		// NPCSoundArray[6].
		int npc_id = GlobatData.rndValue(1, 26);
		lastNPCSound = NPCSoundArray[npc_id - 1];
		
		string key_title = "Bar_Rumor_NPC" + npc_id.ToString("D2");
		
		string title = Localization.Get( key_title );
		
		label_npc_title.text = title;
		
		// The message key is zero-padded to three digits, e.g. 5 gives "Bar_Rumor_Message005".
		int message_id = GlobatData.rndValue(1, 68);


		string key_message = "Bar_Rumor_Message" + message_id.ToString("D3");
		
		string message = Localization.Get( key_message );
		
		label_rumor_message.text = message;

		// The test flag forces only the reward branch for id 66; the label keeps the text of the
		// randomly drawn message.
		if(GlobatData.gv().TEST_FLAG_BAR_MESSAGE){
			message_id = 66;
		}
		
		// The first id-66 draw grants 3 shards and sets a guide bit, so every later id-66 draw
		// pays 1 gold instead.
		if(message_id == 66){
				if(!GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_BAR_GIVE_SHARD)){
					int getValue = 3;
					GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_BAR_GIVE_SHARD);
					string strMsg = Localization.Get("Bar_Rumor_GotShard");
					strMsg = strMsg.Replace("{value}", getValue.ToString());
					StartCoroutine(GlobatData.displayBottomMessageDialogDelay(strMsg,1f));
					GlobatData.addShard(getValue);
				}
				else{
					int getValue = 1;
					string strMsg = Localization.Get("Bar_Rumor_GotGold");
					strMsg = strMsg.Replace("{value}", getValue.ToString());
					StartCoroutine(GlobatData.displayBottomMessageDialogDelay(strMsg,1f));
					GlobatData.addGold(getValue);
				}
		}
		else if(message_id == 67){
				// Same one-time pattern as id 66, granting 1 gem under its own guide bit.
				if(!GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_BAR_GIVE_DIAMOND)){
					int getValue = 1;
					GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_BAR_GIVE_DIAMOND);
					string strMsg = Localization.Get("Bar_Rumor_GotDiamond");
					strMsg = strMsg.Replace("{value}", getValue.ToString());
					StartCoroutine(GlobatData.displayBottomMessageDialogDelay(strMsg,1f));
					GlobatData.addGem(getValue);
				}
				else{
					int getValue = 1;
					string strMsg = Localization.Get("Bar_Rumor_GotGold");
					strMsg = strMsg.Replace("{value}", getValue.ToString());
					StartCoroutine(GlobatData.displayBottomMessageDialogDelay(strMsg,1f));
					GlobatData.addGold(getValue);
				}
		}
		else if(message_id >= 66){
				int getValue = 1;
				string strMsg = Localization.Get("Bar_Rumor_GotGold");
				strMsg = strMsg.Replace("{value}", getValue.ToString());
				StartCoroutine(GlobatData.displayBottomMessageDialogDelay(strMsg,1f));
				GlobatData.addGold(getValue);
		}
				
		playNPCSound();
	}
	
	public void setBartenderMessage()
	{
		// The clip name prepends a literal "0", so it stays well-formed only for single-digit ids.
		int npc_id = GlobatData.rndValue(1, 4);
		
		lastNPCSound = "bartender_0" + npc_id.ToString();
		
		string key_title = "Bar_Info_NPC" + npc_id.ToString("D2");
		
		string title = Localization.Get( key_title );
		
		label_npc_title.text = title;
		
		int message_id = GlobatData.rndValue(1, 10);
		
		string key_message = "Bar_Rumor_Message" + message_id.ToString("D3");
		
		string message = Localization.Get( key_message );
		
		label_rumor_message.text = message;
		
		playNPCSound();
	}
	
	public void playNPCSound()
	{
		audio_manager.playNPCSoundClip(lastNPCSound);
	}
	
	public void talkStart()
	{
		// The mission's progress picks the dialog: ongoing shows the target with close and change
		// buttons, complete leads to the reward, and any other state offers a new mission.
		Mission mission = GlobatData.getGlobalMission();
		
		if(mission.progress == Mission.MissionProgress.MP_ON_GOING)
		{
			eventOptionBtn.OnChooseOption [] noFunc = {closeMissionMessage};
			eventOptionBtn.OnChooseOption [] changeFunc = {changeMission};
			
			string messageString = Localization.Get(mission.key_ongoing_message);
			// Keeps the text after the full-width colon of the target message; without that colon,
			// s1[1] throws IndexOutOfRangeException.
			string []s1 = Mission.getMissionTargetMessage().Split(new char[]{'：'});
			messageString = messageString.Replace("{target}",s1[1]);

			// In this window the "no" slot closes it, and option 4 (given no name) spends a gem on
			// changeMission.
			setEventWindow(Localization.Get("evact_challenge"),
				Localization.Get("ShopItem_Quest")
				, true,
				messageString,
				false,
				null,
				true,
				noFunc,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				true,
				null,
				changeFunc,
				false);
		}
		else if (mission.progress == Mission.MissionProgress.MP_COMPLETE)
		{
			eventOptionBtn.OnChooseOption [] nextFunc = {completeMission};
			// The single "no" slot, drawn as next-page, runs completeMission.
			setEventWindow(Localization.Get("evact_challenge"),
				Localization.Get("ShopItem_Quest")
				, true,
				Localization.Get(mission.key_complete_message),
				false,
				null,
				true,
				nextFunc,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				true);
		}
		else
		{
			// Offer: the "no" slot, drawn as next-page, advances to receiveMission, and option 4
			// swaps the mission for a gem.
			eventOptionBtn.OnChooseOption [] yesFunc = {receiveMission};
			eventOptionBtn.OnChooseOption [] noFunc = {changeMission};
			string messageString = Localization.Get(mission.key_start_message);
			
			string destinationString = Localization.Get(DungeonList.getDungeon(mission.location).subkeyName);
			string targetString = Monster.getMonsterByID(mission.targetMonster,true).name;
			
			// "[A00000]...[-]" are NGUI colour tags that tint the inserted location and monster
			// names.
			messageString = messageString.Replace("{location}", "[A00000]" + destinationString + "[-]");
			
			messageString = messageString.Replace("{mon_name}", "[A00000]"+targetString+"[-]");
			
			setEventWindow(Localization.Get("evact_challenge"),
				Localization.Get("ShopItem_Quest")
				, true,
				messageString,
				false,
				null,
				true,
				yesFunc,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				true,
				null,
				noFunc,
				true);
		}

	}
	
	private void receiveMission()
	{
		Mission mission = GlobatData.getGlobalMission();

		// Both the displayed and the paid gold are the numeric value of the mission level enum.
		int gold = (int)mission.level;
		
		string messageString = Localization.Get("mission_receive_confirm");

		messageString = messageString.Replace("{missionname}", Localization.Get(mission.key_name));
		
		messageString = messageString.Replace("{target}", Mission.getMissionTargetMessage());
		
		messageString = messageString.Replace("{gold}", gold.ToString());

		label_mission_difficult.text = "(" + Localization.Get(mission.level.ToString()) + ")";
		label_mission_difficult.color = Mission.getMissionLevelColor(mission.level);
		
		eventOptionBtn.OnChooseOption [] yesFunc = { startMission };
		eventOptionBtn.OnChooseOption [] noFunc = { closeMissionMessage };
		
		
		// Confirmation uses option buttons 1 and 2 as Yes and No, with the plain yes/no slots
		// hidden.
		setEventWindow(Localization.Get("evact_challenge"),
				Localization.Get("ShopItem_Quest")
				, true,
				messageString,
				false,
				null,
				false,
				null,
				true,
				Localization.Get("OPTION_YES"),
				yesFunc,
				true,
				Localization.Get("OPTION_NO"),
				noFunc,
				false,
				null,
				null,
				false,
				null,
				null,
				false);

		// Must come after setEventWindow, because that method hides this label on every call.
		label_mission_difficult.gameObject.SetActive(true);			
	}
	
	private void startMission()
	{
		// From here, talkStart takes the ongoing branch on later visits.
		GlobatData.changeGlobalMissionProgress(Mission.MissionProgress.MP_ON_GOING);
		
		
		eventOptionBtn.OnChooseOption [] noFunc = { closeMissionMessage };
		
		
		setEventWindow(Localization.Get("evact_challenge"),
				Localization.Get("ShopItem_Quest")
				, true,
				Localization.Get("mission_start_message"),
				false,
				null,
				true,
				noFunc,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				false);
	}
	
	private void nextMission()
	{
		// The "no" slot loops back to talkStart, which shows whatever mission is current after the
		// clear.
		eventOptionBtn.OnChooseOption [] yesFunc = { talkStart };
		
		setEventWindow(Localization.Get("evact_challenge"),
				Localization.Get("ShopItem_Quest")
				, true,
				Localization.Get("mission_next_mission"),
				false,
				null,
				true,
				yesFunc,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				true);
	}
	
	private void completeMission()
	{
		eventOptionBtn.OnChooseOption [] yesFunc = { nextMission };
		
		string messageString = Localization.Get("mission_reward_message");
		
		Mission mission = GlobatData.getGlobalMission();
		// The reward is read before clearGlobalMission runs, because the mission is cleared
		// afterwards.
		int gold = (int)mission.level;
		
		messageString = messageString.Replace("{gold}", "[A00000]"+gold.ToString()+"[-]");
		
		GlobatData.addGold((int)mission.level);
		
		GlobatData.hideDSToBarBtn();
		GlobatData.clearGlobalMission();
		
		label_misionComplete.SetActive(false);
		audio_manager.playUISoundClip (audio_manager.SoundList.UI_btn_buy_rune);
		setEventWindow(Localization.Get("evact_challenge"),
				Localization.Get("ShopItem_Quest")
				, true,
				messageString,
				false,
				null,
				true,
				yesFunc,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				false,
				null,
				null,
				true);
	}
	
	void closeMissionMessage()
	{
		eventWindow.GetComponent<TweenAlpha>().PlayReverse();
	}
	
	void changeMission()
	{
		// Swapping costs 1 gem. With 0 gems, the purchase prompt (argument 0) is shown and the
		// mission is kept.
		if( GlobatData.getGem() < 1 )
		{
			GlobatData.displayIAPAskMessageDialog(0);
		}
		else
		{	
				GlobatData.addGem(-1);
				GlobatData.clearGlobalMission();
				nextMission();
		}
	}
	
	/// <summary>
	/// Redraws the shared event window. Each button slot takes a display flag, a callback array,
	/// and for options a label. Each shown slot has its callbacks cleared and refilled, and foreach
	/// requires the array to be non-null when its flag is true. Hidden slots ignore their other
	/// arguments.
	/// </summary>
	void setEventWindow(
		string				actionText,
		string				titleText,
		bool				bDisplayTitle,
		string				messageText,
		bool				bYesDisplay,
		eventOptionBtn.OnChooseOption [] cbYes,
		bool				bNoDisplay,
		eventOptionBtn.OnChooseOption [] cbNo,
		bool				bOpt1Display,
		string				opt1Name,
		eventOptionBtn.OnChooseOption [] cbOpt1,
		bool				bOpt2Display,
		string				opt2Name,
		eventOptionBtn.OnChooseOption [] cbOpt2,
		bool				bOpt3Display,
		string				opt3Name,
		eventOptionBtn.OnChooseOption [] cbOpt3,
		bool				bOpt4Display,
		string				opt4Name,
		eventOptionBtn.OnChooseOption [] cbOpt4,
		bool 				nextPage)
	{
		// Hidden on every redraw; only receiveMission turns it back on afterwards.
		label_mission_difficult.gameObject.SetActive(false);
		
		eventWindow.eventTitle.SetActive(bDisplayTitle);
		if(bDisplayTitle)
		{
			eventWindow.label_action.text = actionText;
			eventWindow.label_title.setTextContent(titleText);
		}
		// Removes any running typewriter effect before the new text is set, so it does not keep
		// writing the previous message.
		typewriterEffectForEvent twe = eventWindow.label_message.GetComponent<typewriterEffectForEvent>();
		if(twe != null)
		{
			twe.removeSelf();
		}
		eventWindow.label_message.text = "[000000]"+messageText+"[-]";
		
		eventWindow.btn_yes.gameObject.SetActive(bYesDisplay);
		if(bYesDisplay)
		{
			eventWindow.btn_yes.clearCBFunction();
			foreach(eventOptionBtn.OnChooseOption cb in cbYes)
			{
				eventWindow.btn_yes.cbFunctionList.Add(cb);
			}
		}
		
		eventWindow.btn_no.gameObject.SetActive(bNoDisplay);
		if(bNoDisplay)
		{
			eventWindow.btn_no.clearCBFunction();
			foreach(eventOptionBtn.OnChooseOption cb in cbNo)
			{
				eventWindow.btn_no.cbFunctionList.Add(cb);
			}
			UIButton uiBtn = eventWindow.btn_no.GetComponent<UIButton>();
			// nextPage only swaps the "no" button's sprites between exit and next-page.
			if(!nextPage)
			{
				//訊息按鍵_離開
				uiBtn.normalSprite 		= "訊息按鍵_離開1";
				uiBtn.hoverSprite 		= "訊息按鍵_離開1";
				uiBtn.pressedSprite 	= "訊息按鍵_離開2";
				uiBtn.disabledSprite 	= "訊息按鍵_離開1";
			}
			else
			{
				//訊息按鍵_下一頁
				uiBtn.normalSprite 		= "訊息按鍵_下一頁1";
				uiBtn.hoverSprite 		= "訊息按鍵_下一頁1";
				uiBtn.pressedSprite 	= "訊息按鍵_下一頁2";
				uiBtn.disabledSprite	= "訊息按鍵_下一頁1";
			}
		}
		
		eventWindow.btn_option01.gameObject.SetActive(bOpt1Display);
		if(bOpt1Display)
		{
			eventWindow.btn_option01.clearCBFunction();
			eventWindow.btn_option01.setBtnName(opt1Name);
			foreach(eventOptionBtn.OnChooseOption cb in cbOpt1)
			{
				eventWindow.btn_option01.cbFunctionList.Add(cb);
			}
		}
		
		eventWindow.btn_option02.gameObject.SetActive(bOpt2Display);
		if(bOpt2Display)
		{
			eventWindow.btn_option02.clearCBFunction();
			eventWindow.btn_option02.setBtnName(opt2Name);
			foreach(eventOptionBtn.OnChooseOption cb in cbOpt2)
			{
				eventWindow.btn_option02.cbFunctionList.Add(cb);
			}
		}
		
		eventWindow.btn_option03.gameObject.SetActive(bOpt3Display);
		if(bOpt3Display)
		{
			eventWindow.btn_option03.clearCBFunction();
			eventWindow.btn_option03.setBtnName(opt3Name);
			foreach(eventOptionBtn.OnChooseOption cb in cbOpt3)
			{
				eventWindow.btn_option03.cbFunctionList.Add(cb);
			}
		}
		
		eventWindow.btn_option04.gameObject.SetActive(bOpt4Display);
		if(bOpt4Display)
		{
			// Unlike options 1 to 3, option 4 never gets a name set.
			eventWindow.btn_option04.clearCBFunction();
			foreach(eventOptionBtn.OnChooseOption cb in cbOpt4)
			{
				eventWindow.btn_option04.cbFunctionList.Add(cb);
			}
		}
		
		eventWindow.reorderBtn();
		
		// The message tween restarts from its beginning on every redraw, while the window's own
		// alpha tween is only played forward.
		eventMessageTween.ResetToBeginning();
		eventMessageTween.PlayForward();
		eventWindow.GetComponent<TweenAlpha>().PlayForward();
		
		// Every redraw plays a random bartender voice from 1 to 4, overwriting any rumour NPC's
		// clip in lastNPCSound.
		int npc_id = GlobatData.rndValue(1, 4);
		
		lastNPCSound = "bartender_0" + npc_id.ToString();
		
		playNPCSound();
	}
}
