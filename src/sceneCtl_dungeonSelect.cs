/*
 * Runs the dungeon select screen. Start resets the adventure state and chooses the hint texts and
 * whether the bar and shop buttons show. Each stage button reports to setSelectStage, which keeps
 * at most one stage selected through currentSelectDungeon and lastSelectStageBtn, and copies the
 * choice into the shared GlobatData fields (stage, hex value, type, final flag) that the go action
 * reads. switchStageBtn shows or hides the stage button layer, locks the scroll view while the
 * layer is shown, and clears the selection when it hides. playExploreBGM is the go action: it
 * charges gold or checks map shards, sometimes through a confirm dialog whose callback is
 * startExlore or exchangeMapShard, and startExlore prepares the run and loads the adventure scene.
 */
using UnityEngine;

/// <summary>
/// The public fields are scene references; the methods assume they are assigned, and only
/// buttonLayer and clickCursorWidget are null-checked.
/// </summary>
public class sceneCtl_dungeonSelect : MonoBehaviour {

	/// <summary>
	/// DUNGEON_ID_NONE means nothing is selected; setSelectStage picks its branch by comparing this
	/// value with the tapped stage.
	/// </summary>
	public DungeonList.dungeonID currentSelectDungeon;
	public Transform selectCusor;
	public GameObject selectCusorHintBtn;
	public TweenAlpha panelBtn;
	/// <summary>
	/// Added to the selected button's local x when the cursor is placed over it.
	/// </summary>
	public float selectCursorWidthOffset;
	public TweenAlpha dungeonSelectImage;
	public TweenAlpha dungeonImage;
	public UIScrollView scrollViewScript;
	public GameObject clostBtn;
	public GameObject stageBtnLayer;
	public TweenAlpha clickCursorWidget;
	public UILabel guideMsg01, guideMsg02;
	public GameObject guidePanel;

	public GameObject btnContainer;

	public TweenAlpha missionInfoPanel;
	public UISubLabel missionInfoName;
	public UISubLabel missionInfoTarget;
	public UISubLabel missionInfoReward;
	public UISubLabel missionOriginalMessage;

	public GameObject btn_Bar,btn_Shop;

	public UISubLabel label_tripCost;
	public GameObject Container_tripCost,Container_rogueAppear;
	public GameObject arrow_rightContainer,arrow_leftContainer;
	public GameObject goBtnClickHint,stageBtnClickHint;

	//Arena
	[HideInInspector]
	public bool arenaIsDisplay = false;

	/// <summary>
	/// The button whose Sprite_Selected tween was last played forward; the switch branch of
	/// setSelectStage dereferences it without a null check.
	/// </summary>
	[HideInInspector]
	public GameObject lastSelectStageBtn;

	[HideInInspector]
	public TweenAlpha buttonLayer;

	/// <summary>
	/// Cached in Start; the cursor sits half this height above the button's local y.
	/// </summary>
	float selectCursorHeight;
	[HideInInspector]
	public GameObject gameGuideObject;

	void Awake()
	{
		// Set here and cleared in OnDestroy, so the flag is true only while this scene's object
		// exists.
		GlobatData.gv().inFromStageSelect = true;
		audio_manager.playBGM(audio_manager.BGMList.BGM_STAGE_SELECT);
	}

	void OnDestroy()
	{
		GlobatData.gv().inFromStageSelect = false;
	}
	
	// Use this for initialization
	void Start () {
		// Every entry to this screen zeroes explore percent and clears adventure progress.
		GlobatData.gv().explorePercent = 0;
		selectCursorHeight = selectCusor.GetComponent<UIWidget>().height;
		GlobatData.clearAdventureProgress();
		guideMsg01.text = Localization.Get("Hint_ClickSelectStage");


		// With more than one dungeon unlocked the second hint tells the player to slide between
		// areas; otherwise both hints say to click a stage.
		if(GlobatData.getDungeonProgress() > 1)
		{
			guideMsg02.text = Localization.Get("Hint_SlideSelectArea");
		}
		else
		{
			guideMsg02.text = Localization.Get("Hint_ClickSelectStage");
		}
		if(GlobatData.gv().gameGuide_RuneEnhance || GlobatData.gv().gameGuide_RuneEquip)
		{
			guidePanel.SetActive(true);
		}

		// The bar button shows only while the global mission is complete.
		Mission tmpMission = GlobatData.getGlobalMission();
		if(tmpMission.progress == Mission.MissionProgress.MP_COMPLETE)
		{
			btn_Bar.SetActive(true);
		}
		else
		{
			btn_Bar.SetActive(false);
		}

		// Any nonzero value shows the shop button; a stored 1 is advanced to 2 on first display,
		// but 2 still shows it, so only openShop hides it again within this scene.
		int display_new_shop_item = GlobatData.getEventDB(GlobatData.eventDBValue.EV_NEW_STORE_ITEM);
		if(display_new_shop_item == 1)
		{
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_NEW_STORE_ITEM,2);
		}

		if(display_new_shop_item != 0)
		{
			btn_Shop.SetActive(true);
		}
		else
		{
			btn_Shop.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Sets the select stage.
	/// </summary>
	/// <param name="btn">Button.</param>
	/// <param name="stageID">Stage ID.</param>
	/// <param name="stageHexValue">Stage hexvalue.</param>
	/// <param name="stageType">Stage type.</param>
	public void setSelectStage(GameObject btn, DungeonList.dungeonID stageID,GlobatData.HexValue stageHexValue,DungeonList.stageType stageType, bool isFinalStage)
	{
		// Three cases: nothing selected selects btn; tapping the selected stage again deselects
		// it; tapping another stage moves the highlight from lastSelectStageBtn to btn. Example:
		// tap A, then A, and the selection is cleared; tap A, then B, and A's highlight reverses
		// while B's plays forward.
		if(currentSelectDungeon == DungeonList.dungeonID.DUNGEON_ID_NONE)
		{
			// Hint arrows are switched only while the rune enhance guide bit is unset; after
			// selecting, the hint points at the go button.
			if(!GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_ENHANCE))
			{
				goBtnClickHint.SetActive(true);
			stageBtnClickHint.SetActive(false);
			}
			GlobatData.gv().selectedStage = stageID;
			GlobatData.gv().currentStageHexValue = stageHexValue;
			GlobatData.gv().isFinalStage = isFinalStage;
			GlobatData.gv().stageType = stageType;
			currentSelectDungeon = stageID;
			lastSelectStageBtn = btn;
			
			TweenAlpha tmpTween = btn.transform.FindChild("Sprite_Selected").GetComponent<TweenAlpha>();
			
			tmpTween.PlayForward();

			ds_btn_purchaseStage purchaseStageBtn = btn.GetComponent<ds_btn_purchaseStage>();
			if(purchaseStageBtn != null)
			{
				purchaseStageBtn.label_Difficulty.gameObject.SetActive(true);
				purchaseStageBtn.label_Rarity.gameObject.SetActive(true);
			}

			// The cursor takes the button's z and is offset in x and y; a button at (100, 40) with
			// offset 20 and cursor height 60 puts it at (120, 70).
			selectCusor.localPosition = new Vector3(lastSelectStageBtn.transform.localPosition.x + selectCursorWidthOffset,lastSelectStageBtn.transform.localPosition.y + selectCursorHeight/2f,lastSelectStageBtn.transform.localPosition.z);
			Mission tmpMission = GlobatData.getGlobalMission();
			// If the button is the location of an ongoing mission, the cursor uses the mission
			// sprite and the hint button shows.
			if(tmpMission.location == btn.GetComponent<stageBtn>().stageID && tmpMission.progress == Mission.MissionProgress.MP_ON_GOING)
			{
				selectCusor.transform.FindChild("Sprite_CursorJump").GetComponent<UISprite>().spriteName = "mission_cursor";
				selectCusorHintBtn.SetActive(true);
			}
			else
			{
				selectCusor.transform.FindChild("Sprite_CursorJump").GetComponent<UISprite>().spriteName = "normal_cursor";
				selectCusorHintBtn.SetActive(false);
			}
					
			// The button's own mission hint is hidden while it is selected, since the cursor now
			// marks it.
			btn.GetComponent<stageBtn>().missionHint.SetActive(false);

			// Only normal stages show a trip cost label; purchase stages are also charged tripCost
			// in playExploreBGM but show no label.
			if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_NORMAL)
			{
				Container_tripCost.SetActive(true);
				label_tripCost.setTextContent(DungeonList.getDungeon(currentSelectDungeon).tripCost.ToString());
			}
			else
			{
				Container_tripCost.SetActive(false);
			}

			// The rogue notice shows while no rogue record bit is set for this dungeon.
			if(!GlobatData.ChkRogueRecordBit(currentSelectDungeon))
			{
				Container_rogueAppear.SetActive(true);
			}
			else
			{
				Container_rogueAppear.SetActive(false);
			}

			// The go panel fades in and the other buttons hide while a stage is selected; the
			// deselect branch and disableGoBtn undo both.
			panelBtn.PlayForward();
			btnContainer.SetActive(false);
		}
		else if(currentSelectDungeon == stageID)
		{
			if(!GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_ENHANCE))
			{
				goBtnClickHint.SetActive(false);
				stageBtnClickHint.SetActive(true);
			}
			// Deselecting clears stage and final flag but leaves currentStageHexValue and
			// stageType in GlobatData as they were.
			GlobatData.gv().selectedStage = DungeonList.dungeonID.DUNGEON_ID_NONE;
			currentSelectDungeon = DungeonList.dungeonID.DUNGEON_ID_NONE;
			GlobatData.gv().isFinalStage = false;
			lastSelectStageBtn = null;

			TweenAlpha tmpTween = btn.transform.FindChild("Sprite_Selected").GetComponent<TweenAlpha>();
			
			tmpTween.PlayReverse();
			panelBtn.PlayReverse();
			btnContainer.SetActive(true);
			Mission tmpMission = GlobatData.getGlobalMission();
			// The mission hint comes back on the deselected button if it is the ongoing mission's
			// location.
			if(tmpMission.location == btn.GetComponent<stageBtn>().stageID && tmpMission.progress == Mission.MissionProgress.MP_ON_GOING)
			{
				btn.GetComponent<stageBtn>().missionHint.SetActive(true);
			}
			else
			{
				btn.GetComponent<stageBtn>().missionHint.SetActive(false);
			}

			ds_btn_purchaseStage purchaseStageBtn = btn.GetComponent<ds_btn_purchaseStage>();
			if(purchaseStageBtn != null)
			{
				purchaseStageBtn.label_Difficulty.gameObject.SetActive(false);
				purchaseStageBtn.label_Rarity.gameObject.SetActive(false);
			}

		}
		else
		{
			// Switching stages leaves the click hints as they are; only the first selection and
			// the deselect branch change them.
			GlobatData.gv().selectedStage = stageID;
			GlobatData.gv().currentStageHexValue = stageHexValue;
			GlobatData.gv().stageType = stageType;
			GlobatData.gv().isFinalStage = isFinalStage;
			currentSelectDungeon = stageID;


			// The old button's highlight and difficulty/rarity labels are turned off before the
			// new button gets them.
			TweenAlpha tmpTween = lastSelectStageBtn.transform.FindChild("Sprite_Selected").GetComponent<TweenAlpha>();
			
			tmpTween.PlayReverse();


			// Fetched once and reused below for the newly selected button.
			Mission tmpMission = GlobatData.getGlobalMission();
			if(tmpMission.location == lastSelectStageBtn.GetComponent<stageBtn>().stageID && tmpMission.progress == Mission.MissionProgress.MP_ON_GOING)
			{
				lastSelectStageBtn.GetComponent<stageBtn>().missionHint.SetActive(true);
			}
			else
			{
				lastSelectStageBtn.GetComponent<stageBtn>().missionHint.SetActive(false);
			}

			ds_btn_purchaseStage purchaseStageBtn = lastSelectStageBtn.GetComponent<ds_btn_purchaseStage>();
			if(purchaseStageBtn != null)
			{
				purchaseStageBtn.label_Difficulty.gameObject.SetActive(false);
				purchaseStageBtn.label_Rarity.gameObject.SetActive(false);
			}


			
			tmpTween = btn.transform.FindChild("Sprite_Selected").GetComponent<TweenAlpha>();
			
			tmpTween.PlayForward();
			
			purchaseStageBtn = btn.GetComponent<ds_btn_purchaseStage>();
			if(purchaseStageBtn != null)
			{
				purchaseStageBtn.label_Difficulty.gameObject.SetActive(true);
				purchaseStageBtn.label_Rarity.gameObject.SetActive(true);
			}
			
			// Must be updated before the cursor is placed, which reads lastSelectStageBtn.
			lastSelectStageBtn = btn;
			btn.GetComponent<stageBtn>().missionHint.SetActive(false);

			if(tmpMission.location == btn.GetComponent<stageBtn>().stageID && tmpMission.progress == Mission.MissionProgress.MP_ON_GOING)
			{
				selectCusor.transform.FindChild("Sprite_CursorJump").GetComponent<UISprite>().spriteName = "mission_cursor";
				selectCusorHintBtn.SetActive(true);
			}
			else
			{
				selectCusor.transform.FindChild("Sprite_CursorJump").GetComponent<UISprite>().spriteName = "normal_cursor";
				selectCusorHintBtn.SetActive(false);
			}
			selectCusor.localPosition = new Vector3(lastSelectStageBtn.transform.localPosition.x + selectCursorWidthOffset,lastSelectStageBtn.transform.localPosition.y + selectCursorHeight/2f,lastSelectStageBtn.transform.localPosition.z);

			if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_NORMAL)
			{
				Container_tripCost.SetActive(true);
				label_tripCost.setTextContent(DungeonList.getDungeon(currentSelectDungeon).tripCost.ToString());
			}
			else
			{
				Container_tripCost.SetActive(false);
			}
			
			if(!GlobatData.ChkRogueRecordBit(currentSelectDungeon))
			{
				Container_rogueAppear.SetActive(true);
			}
			else
			{
				Container_rogueAppear.SetActive(false);
			}

			panelBtn.PlayForward();
			btnContainer.SetActive(false);
		}
	}

	public void closeStageBtn()
	{
		// Acts only while the close button is active, that is, while the stage layer is shown.
		if(clostBtn.activeInHierarchy)
		{
			arrow_leftContainer.SetActive(true);
			arrow_rightContainer.SetActive(true);
			switchStageBtn(false);
		}
	}

	public void switchStageBtn(bool show)
	{

		// Equivalent to show && !scrollViewScript.enabled: a show request while already shown is
		// ignored; hide requests always pass here.
		if(scrollViewScript.enabled == !show && show)
		{
			return;
		}

		// Both showing and hiding wait until the list view has stopped scrolling.
		if(scrollViewScript.transform.gameObject.GetComponent<dungeonListView>().isScrolling) {
			return;
		}

		// The scroll view stays disabled while stage buttons are shown, so the list cannot move
		// under them.
		scrollViewScript.enabled = !show;

		clostBtn.SetActive(show);
		Debug.Log("switchStageBtn: " + show);
		if(show)
		{
			if(buttonLayer != null)
			{
				buttonLayer.PlayForward();
			}
			dungeonSelectImage.PlayForward();
			dungeonImage.PlayForward();
			if(!GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_ENHANCE))
			{
				stageBtnClickHint.SetActive(true);
			}
		}
		else
		{
			if(buttonLayer != null)
			{
				buttonLayer.PlayReverse();
			}
			dungeonSelectImage.PlayReverse();
			dungeonImage.PlayReverse();
			// Hiding the layer also drops any selection and both click hints.
			disableGoBtn();
			stageBtnClickHint.SetActive(false);
			goBtnClickHint.SetActive(false);
		}


	}

	public void disableGoBtn()
	{
		// lastSelectStageBtn stays set, but the next setSelectStage sees DUNGEON_ID_NONE, takes
		// the first branch and overwrites it.
		if(lastSelectStageBtn != null)
		{
			TweenAlpha tmpTween = lastSelectStageBtn.transform.FindChild("Sprite_Selected").GetComponent<TweenAlpha>();
			
			tmpTween.PlayReverse();
		}
		GlobatData.gv().selectedStage = DungeonList.dungeonID.DUNGEON_ID_NONE;
		currentSelectDungeon = DungeonList.dungeonID.DUNGEON_ID_NONE;
		panelBtn.PlayReverse();
		btnContainer.SetActive(true);
	}

	public void playExploreBGM()
	{
		// Normal and purchase stages cost tripCost gold; with too little gold the purchase dialog
		// opens and nothing is spent. The cost is widened to long before negation, then narrowed
		// back to int for addGold.
		if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_NORMAL || GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_PURCHASE)
		{
			DungeonList d = DungeonList.getDungeon(GlobatData.gv().selectedStage);
			if(GlobatData.getGold() < d.tripCost)
			{
				audio_manager.playUISoundClip(audio_manager.SoundList.UI_metal_btn_big);
				GlobatData.displayIAPAskMessageDialog(1);
			}
			else
			{
				GlobatData.addGold((int)((long)d.tripCost * (-1)));
				startExlore();
			}
		}
		else if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_1_MAP_SHARD ||
		        GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_3_MAP_SHARD ||
		        GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_5_MAP_SHARD)
		{
			DungeonList d = DungeonList.getDungeon(GlobatData.gv().selectedStage);
			int itemCount = GlobatData.getHiddenStageProgress(d.keyName, (GlobatData.HiddenStageValue)GlobatData.gv().currentStageHexValue);
			int needCount = 5;
			if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_1_MAP_SHARD)
			{
				needCount = 1;
			}
			else if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_3_MAP_SHARD)
			{
				needCount = 3;
			}
			
			// Only an exact count starts through a confirm dialog; otherwise the dialog fills
			// {diamond} with the shortfall, e.g. need 3 and hold 1 gives 2, and its confirm calls
			// exchangeMapShard.
			if(itemCount == needCount)
			{
				string tmpString = Localization.Get("UI_HiddenStageGo");
				tmpString = tmpString.Replace("{shardname}",DungeonList.getHiddenMapName(d.keyName, (GlobatData.HiddenStageValue)GlobatData.gv().currentStageHexValue));
				GlobatData.displayConfirmDialog(tmpString,startExlore,null);
			}
			else
			{
				string tmpString = Localization.Get("UI_HiddenStageMapShardNotEnough");
				tmpString = tmpString.Replace("{diamond}",(needCount - itemCount).ToString());
				GlobatData.displayConfirmDialog(tmpString,exchangeMapShard,null);
			}
		}

	}

	/// <summary>
	/// Reached directly after paying gold, or as a confirm-dialog callback for hidden stages.
	/// </summary>
	void startExlore()
	{
		goBtnClickHint.SetActive(false);
		stageBtnClickHint.SetActive(false);
		DungeonList d = DungeonList.getDungeon(GlobatData.gv().selectedStage);
		if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_PURCHASE)
		{
			// Purchase stages record their purchase ID and set the removal flag for the adventure
			// scene.
			GlobatData.gv().gRemovePurchaseMap = true;
			GlobatData.gv().selectedPurchaseStage = d.purchaseID;
		}
		
		// The run's events are arranged from the dungeon's combat and event counts.
		GlobatData.gv().sortExploreEvent(d.combatNumber,d.eventNumber);
		
		//Clear the hidden stage progress for exit or fail and clear all the progress
		if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_1_MAP_SHARD ||
		   GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_3_MAP_SHARD ||
		   GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_5_MAP_SHARD)
		{
			// Shards collected for this hidden stage are reset to 0 as soon as the run starts.
			GlobatData.setHiddenStageProgress(d.keyName,(GlobatData.HiddenStageValue)GlobatData.gv().currentStageHexValue,0);
		}
		
		audio_manager.playUISoundClip(audio_manager.SoundList.main_menu_Advenure);
		audio_manager.playBGM(audio_manager.BGMList.BGM_DUNGEON_EXPLORE);
		
		string tmpLevelName = GlobatData.getSceneName(GlobatData.sceneList.scene_Adventure);
		// Cleared before the scene change begins.
		GlobatData.gv().subRootParents.Clear();
		GlobatData.setLevelTranslation(0,0.5f,1,tmpLevelName);
	}

	/// <summary>
	/// Recomputes the same shard need as playExploreBGM, since the dialog callback takes no
	/// arguments.
	/// </summary>
	void exchangeMapShard()
	{
		DungeonList d = DungeonList.getDungeon(GlobatData.gv().selectedStage);
		int itemCount = GlobatData.getHiddenStageProgress(d.keyName, (GlobatData.HiddenStageValue)GlobatData.gv().currentStageHexValue);
		int needCount = 5;
		if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_1_MAP_SHARD)
		{
			needCount = 1;
		}
		else if(GlobatData.gv().stageType == DungeonList.stageType.STAGE_TYPE_HIDDEN_3_MAP_SHARD)
		{
			needCount = 3;
		}
		
		// Gems pay for the missing shards one to one: need 5 and hold 2 costs 3 gems, passed as
		// addGem(-3). Too few gems opens the purchase dialog with argument 0.
		if(GlobatData.getGem() >= needCount - itemCount)
		{
			GlobatData.addGem(itemCount - needCount);
			startExlore();
		} else {
			GlobatData.displayIAPAskMessageDialog(0);
		}
	}

	public void displayWorldStory()
	{
		GlobatData.displayWorldStoryList();
	}

	public void displayMonsterCollect()
	{
		GlobatData.displayMonsterCollect();
	}

	public void openShop()
	{
		// Only sets the flag and hides the shop button; the shop itself is not opened here.
		GlobatData.gv().isFromDungeonSelect = true;
		btn_Shop.SetActive(false);
	}

	public void displayMissionInfo()
	{
		Mission tmpleMission = GlobatData.getGlobalMission();
		// The reward shown is the mission level cast to int.
		int tmpReward = (int)tmpleMission.level;
		missionInfoName.setTextContent("[b]" + Localization.Get("mission_title") + Localization.Get(tmpleMission.key_name) + "[/b]");
		missionInfoName.GetComponent<UILabel>().color = Mission.getMissionLevelColor(tmpleMission.level);
		missionInfoTarget.setTextContent(Mission.getMissionTargetMessage());
		missionInfoReward.setTextContent(tmpReward.ToString());
		
		// The start message's {location} and {mon_name} placeholders are filled with the mission
		// dungeon's localized name and the target monster's name.
		string tmpOriginalMessage = Localization.Get(tmpleMission.key_start_message);
		string tmpLocation = Localization.Get(DungeonList.getDungeon(tmpleMission.location).subkeyName);
		string tmpMonsName = Monster.getMonsterByID(tmpleMission.targetMonster, true).name;
		tmpOriginalMessage = tmpOriginalMessage.Replace("{location}",tmpLocation);
		tmpOriginalMessage = tmpOriginalMessage.Replace("{mon_name}",tmpMonsName);
		missionOriginalMessage.setTextContent(tmpOriginalMessage);
		missionInfoPanel.PlayForward();
		audio_manager.playUISoundClip(audio_manager.SoundList.UI_mission_info_btn);
	}

	/// <summary>
	/// isForwardMsg flips on every call, and text changes only on forward calls, where secondMsg
	/// alternates. Trace: call 1 sets the slide or click hint and fades; call 2 only fades back;
	/// call 3 sets the click hint.
	/// </summary>
	bool secondMsg = false, isForwardMsg = true;
	public void switchHintMessage()
	{
		if(isForwardMsg)
		{
			if(!secondMsg)
			{
				if(GlobatData.getDungeonProgress() > 1)
				{
					guideMsg01.text = Localization.Get("Hint_SlideSelectArea");
				}
				else
				{
					guideMsg01.text = Localization.Get("Hint_ClickSelectStage");
				}
			}
			else
			{
				guideMsg01.text = Localization.Get("Hint_ClickSelectStage");
			}
			secondMsg = !secondMsg;
		}
		guideMsg01.GetComponent<TweenAlpha>().Toggle();
		isForwardMsg = !isForwardMsg;

	}

	public void disableHintCursor()
	{
		if(clickCursorWidget != null)
		{
			clickCursorWidget.PlayForward();
			// The cursor fades out and its object is destroyed two seconds later, after which
			// Unity's null comparison makes later calls do nothing.
			DestroyObject(clickCursorWidget.gameObject, 2);
		}
	}
}
