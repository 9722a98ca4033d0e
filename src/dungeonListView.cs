/*
 * Drives the dungeon-selection carousel: a UICenterOnChild-controlled scroll list of dungeon items
 * whose centering events start a wipe animation, swap the dungeon artwork and refresh the name,
 * exploration rate, description, story and clear marker. doOnceStart runs once from the first
 * Update: it wires the centering callbacks, removes items beyond the player's progress, and picks
 * the item to center, including a timed reveal sequence after a new dungeon is unlocked.
 * onCenterStart compares child positions to pick a direction, scrollStart begins the tween, and
 * Update drives the fill amounts through an out phase and a back phase. OnDragFinished re-enables
 * dragging and refreshes the arrows and info once centering settles.
 */
using UnityEngine;

public class dungeonListView : MonoBehaviour {
	public UISubLabel nameLabel;
	public UILabel exploreRateLabel;
	public UISubLabel descriptionLabel;
	public UISprite exploreSprite;
	public TweenAlpha descriptionTween;
	/// <summary>
	/// When true, doOnceStart centers item 0 and skips both the return-from-explore logic and the
	/// firstItemIndex logic.
	/// </summary>
	bool scrollToInitItem = false;

	/// <summary>
	/// Index into listItemArray of the item centered at setup; after a new dungeon is unlocked it
	/// holds that dungeon's index, which delayScroll centers later.
	/// </summary>
	public int firstItemIndex = 0;
	/// <summary>
	/// Index of the dungeon being shown, used to pick the atlas and sprite names; the page-start
	/// handlers step it up or down rather than recomputing it from the centered item.
	/// </summary>
	int dungeonIndex = 0;
	public Transform[] listItemArray;
	public sceneCtl_dungeonSelect controlScript;
	
	public GameObject arrow_Left;
	public GameObject arrow_Right;

	public UIAtlas[] dungeonImageAtlas;
	public bool isScrolling = false;
	public UISprite scrollBG,dungeonImage,dungeonSelectImage;
	TweenAlpha dungeonImageAlpha;
	public TweenByPosition scrollEdge_L, scrollEdge_R;
	/// <summary>
	/// Edge tween of the current wipe; Update reads its tweenFactor to drive both fill amounts, so
	/// scrollStart must set it before scrollAnimateStart turns true.
	/// </summary>
	TweenByPosition lastMoveScrollEdge;
	/// <summary>
	/// scrollAnimateStart and scrollAnimateBack are the two phases of the wipe: out while the edge
	/// tween runs forward, back after it is toggled in reverse; Update checks them in that order.
	/// </summary>
	private bool scrollAnimateStart = false;
	private bool scrollAnimateBack = false;
	string dungeonImageName = "D";
	/// <summary>
	/// Scale of the wipe: at tweenFactor 1 the fill drops to 1 - 0.9 = 0.1, so a sliver of the
	/// image stays visible.
	/// </summary>
	float tweenParameter = 0.9f;

	/// <summary>
	/// Number of dungeons the player can reach, read once in doOnceStart; items at or beyond this
	/// index are destroyed, and the right arrow hides at index mDungeonProgress-1.
	/// </summary>
	private int mDungeonProgress = 0;

	public GameObject clearEffectPanel, clearParticleEffect;
	public UIButton teleportBtn;
	public ds_btn_teleport teleportBtnMethod;
	public UISubLabel playerNewTitleLabel;
	public GameObject clearSymbol, clearSymbolAnimate;
	UICenterOnChild centerScript;
	float moveLength;
	GameObject lastCenterObject;
	/// <summary>
	/// initScroll suppresses the wipe for the first centering move unless a new dungeon is being
	/// revealed; doOnceStartFlag lets doOnceStart run only once.
	/// </summary>
	bool initScroll = true, doOnceStartFlag = false;
	/// <summary>
	/// Set when a page button starts the move, so Update calls the finish callback itself once the
	/// wipe has come back.
	/// </summary>
	private bool isScrollByBtn = false;

	void Start() {
		// Dragging stays off until OnDragFinished enables it after the first centering settles.
		gameObject.GetComponent<UIScrollView>().enabled = false;
	}
	
	void doOnceStart() {
		// Called from every Update, so this guard limits the setup to the first frame.
		if (doOnceStartFlag) return;

		centerScript = this.gameObject.GetComponent<UICenterOnChild>();
		// onCenter fires when a new target is chosen and starts the wipe through onCenterStart;
		// onFinished fires when centering settles.
		centerScript.onFinished = this.OnDragFinished;
		centerScript.onCenter = this.onCenterStart;
		dungeonImageAlpha = dungeonImage.transform.gameObject.GetComponent<TweenAlpha>();

		// Both edges and the artwork fade use the left edge's duration, so the wipe, fade and fill
		// stay in step.
		scrollEdge_R.duration = scrollEdge_L.duration;
		dungeonImageAlpha.duration = scrollEdge_L.duration;

		///無法到達的關卡
		mDungeonProgress = GlobatData.getDungeonProgress();
		for(int i =mDungeonProgress;i<listItemArray.Length;i++) {
			Destroy(listItemArray[i].gameObject);
		}

		// Only the first pending new-monster event (value 1) is marked as shown (2) on each visit;
		// any others wait for later visits.
		bool displayNewMonsterMessage = false;
		if (GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV10_NEW_MONSTER) == 1) {
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV10_NEW_MONSTER,2);
			displayNewMonsterMessage = true;
		}else if (GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV15_NEW_MONSTER) == 1) {
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV15_NEW_MONSTER,2);
			displayNewMonsterMessage = true;
		}else if (GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV20_NEW_MONSTER) == 1) {
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV20_NEW_MONSTER,2);
			displayNewMonsterMessage = true;
		}else if (GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV25_NEW_MONSTER) == 1) {
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV25_NEW_MONSTER,2);
			displayNewMonsterMessage = true;
		}else if (GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV30_NEW_MONSTER) == 1) {
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV30_NEW_MONSTER,2);
			displayNewMonsterMessage = true;
		}else if (GlobatData.getEventDB(GlobatData.eventDBValue.EV_PAY_DIAMON_MONSTER) == 1) {
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_PAY_DIAMON_MONSTER,2);
			displayNewMonsterMessage = true;
		}

		Debug.Log("EV_PAY_DIAMON_MONSTER "+GlobatData.getEventDB(GlobatData.eventDBValue.EV_PAY_DIAMON_MONSTER));
		
		if (scrollToInitItem ) {
			centerScript.CenterOn(listItemArray[0]);
			dungeonIndex = 0;

			if (displayNewMonsterMessage) {
				GlobatData.displayWarningMessageDialog(Localization.Get("UI_NewMonsterAppear"));
			}
		}else {
			// Test switch that forces progress 2 and a pending new dungeon 2, so the reveal branch
			// below runs.
			if (GlobatData.gv().TEST_FLAG_STAGE_CLEAR) {
				GlobatData.setDungeonProgress(2);
				GlobatData.gv().newDungeonAppear = 2;
				GlobatData.gv().isReturnFromExplore = true;
			}
			
			GameObject centerObject;
			
			if (GlobatData.gv().isReturnFromExplore) {
				controlScript.disableHintCursor();
				DungeonList dungeon = DungeonList.getDungeon(GlobatData.gv().selectedStage);
				// Turns the selected stage's dungeonProgressValue into a zero-based list index; a
				// value of 0 yields -1, which is handled below.
				firstItemIndex = dungeon.dungeonProgressValue-1;
				Debug.Log("firstItemIndex = "+firstItemIndex);
				
				// A new dungeon was just unlocked: center the item before it now and let
				// delayScroll move to the new one later.
				if(GlobatData.getDungeonProgress() == GlobatData.gv().newDungeonAppear) {
					Debug.Log("scroll to new dungeon");
					controlScript.btnContainer.SetActive(false);
					clearEffectPanel.SetActive(true);
					
					// For example, newDungeonAppear 3 gives firstItemIndex 2, while item 1 is
					// centered first and dungeonIndex starts at 1.
					firstItemIndex = GlobatData.gv().newDungeonAppear-1;
					dungeonIndex = firstItemIndex-1;
					centerObject = listItemArray[firstItemIndex-1].gameObject;
					lastCenterObject = centerObject;
					gameObject.GetComponent<UIScrollView>().enabled = false;
					teleportBtn.isEnabled = false;
					audio_manager.stopBGM();
					playerNewTitleLabel.setTextContent(GlobatData.getPlayerTitle());
					
					// Timed sequence in seconds: clear animation at 10.5, particles off at 12.0,
					// scroll to the new dungeon at 12.5, new-monster message at 16.0.
					Invoke("displayClearAnimate", 10.5f);
					Invoke("delayScroll", 12.5f);
					Invoke("disableClearParticle", 12.0f);
					Invoke("displayNewMonsterAppearMessage", 16.0f);
				}else {
					
					if (displayNewMonsterMessage) {
						GlobatData.displayWarningMessageDialog(Localization.Get("UI_NewMonsterAppear"));
					}
					
					// The selected stage has no valid list position, so fall back to the first
					// item, end the return state and open the stage purchase prompt.
					if (firstItemIndex == -1) {
						firstItemIndex = 0;
						GlobatData.gv().isReturnFromExplore = false;
						teleportBtnMethod.displayPurchaseStage();
					}
					
					centerScript.CenterOn(listItemArray[firstItemIndex]);
					dungeonIndex = firstItemIndex;
					centerObject = listItemArray[firstItemIndex].gameObject;
					lastCenterObject = centerObject;
					Debug.Log("lastCenterObject == "+lastCenterObject.name);
				}
			}else {
				if (displayNewMonsterMessage) {
					GlobatData.displayWarningMessageDialog(Localization.Get("UI_NewMonsterAppear"));
				}
				
				centerScript.CenterOn(listItemArray[firstItemIndex]);
				dungeonIndex = firstItemIndex;
				centerObject = listItemArray[firstItemIndex].gameObject;
			}
			
			// With firstItemIndex 0, the next centering move plays the wipe instead of being
			// skipped as the initial move.
			if (firstItemIndex == 0) {
				initScroll = false;
			}
			
			// Artwork follows dungeonIndex: index 3 gives sprites "D03_N" and "D03_S" from atlas
			// 3.
			dungeonImage.atlas = dungeonImageAtlas[dungeonIndex];
			dungeonImage.spriteName = dungeonImageName+dungeonIndex.ToString("00")+"_N";
			dungeonSelectImage.atlas = dungeonImageAtlas[dungeonIndex];
			dungeonSelectImage.spriteName = dungeonImageName+dungeonIndex.ToString("00")+"_S";
			
			dungeonListViewItem dungeonItem = centerObject.GetComponent<dungeonListViewItem>();
			setDungeonInfoDisplay(dungeonItem.dungeonID);
		}
		
		doOnceStartFlag = true;
	}
	
	void Update() {
		doOnceStart();
		// Out phase: a tweenFactor of 0.5 gives fill 1 - 0.5 * 0.9 = 0.55.
		if (scrollAnimateStart) {
			scrollBG.fillAmount = 1-lastMoveScrollEdge.tweenFactor*tweenParameter;
			dungeonImage.fillAmount = 1-lastMoveScrollEdge.tweenFactor*tweenParameter;

			// At the end of the out phase the artwork is mostly hidden, so it is swapped to the
			// new dungeonIndex; both tweens are then reversed to bring it back.
			if (lastMoveScrollEdge.tweenFactor == 1.0f) {
				scrollAnimateStart = false;
				scrollAnimateBack = true;
				dungeonImage.atlas = dungeonImageAtlas[dungeonIndex];
				Debug.Log("dungeonImage.atlas = "+dungeonImage.atlas.name);
				dungeonImage.spriteName = dungeonImageName+dungeonIndex.ToString("00")+"_N";
				Debug.Log("dungeonImage.spriteName = "+dungeonImage.spriteName);
				dungeonSelectImage.atlas = dungeonImageAtlas[dungeonIndex];
				dungeonSelectImage.spriteName = dungeonImageName+dungeonIndex.ToString("00")+"_S";
				lastMoveScrollEdge.Toggle();
				dungeonImageAlpha.Toggle();
			}
		}else if (scrollAnimateBack) {
			scrollBG.fillAmount = 1-lastMoveScrollEdge.tweenFactor*tweenParameter;
			dungeonImage.fillAmount = 1-lastMoveScrollEdge.tweenFactor*tweenParameter;

			
			if (lastMoveScrollEdge.tweenFactor == 0.0f) {
				scrollAnimateBack = false;
				Debug.Log("scrollAnimateBack");

				// Moves started by a button call the finish handler here, after the wipe, so the
				// info and arrows refresh for the new item.
				if (isScrollByBtn) {
					isScrollByBtn = false;
					centerScript.onFinished();
				}

				// The reveal state ends here; once newDungeonAppear is 0, page moves follow
				// initScroll again and OnDragFinished can show the stage buttons.
				teleportBtn.isEnabled = true;
					if(GlobatData.gv().newDungeonAppear != 0) {
						GlobatData.gv().newDungeonAppear = 0;
					}
				// The description fades back in over 0.5 s, slower than the 0.25 s fade-out set in
				// scrollStart.
				descriptionTween.duration = 0.5f;
				descriptionTween.Toggle();
			}
		}
	}
	
	void OnDragFinished () {
		Debug.Log("OnDragFinished");
		// Any settled centering ends the initial state, so later moves animate.
		initScroll = false;
		//---update dungeonInfo display
		
		GameObject centerObject = centerScript.centeredObject;
		dungeonListViewItem centerItem = centerObject.GetComponent<dungeonListViewItem>();
		setDungeonInfoDisplay(centerItem.dungeonID);

		// Left arrow only when a dungeon lies before this one; right arrow only when dungeonIndex
		// is below the last reachable index, mDungeonProgress-1.
		if (dungeonIndex > 0) {
			arrow_Left.SetActive(true);
		}else {
			arrow_Left.SetActive(false);
		}
		
		if (dungeonIndex < mDungeonProgress-1) {
			arrow_Right.SetActive(true);
		}else {
			arrow_Right.SetActive(false);
		}
		
		gameObject.GetComponent<UIScrollView>().enabled = true;
		
		// After returning from exploration, the centered item's stage buttons open on their own
		// once no reveal is pending and no rune tutorial is active; the return state is then
		// cleared so this happens once.
		if (GlobatData.gv().isReturnFromExplore) {
			if (GlobatData.gv().gameGuide_RuneEnhance || GlobatData.gv().gameGuide_RuneEquip) {
				return;
			}

			if (GlobatData.gv().newDungeonAppear == 0) {
				Debug.Log("itemInfo.displayStageButton");
				centerItem.displayStageButton();
				GlobatData.gv().isReturnFromExplore = false;
			}
		}

		// Remembered so onCenterStart and the page buttons can find the current item's position
		// among the children.
		lastCenterObject = centerScript.centeredObject;
	}
	
	void setDungeonInfoDisplay (DungeonList.dungeonID dungeonID) {
		//使用DungeonList中有記錄的資料來進行這方面的設定
		DungeonList dungeonItem = DungeonList.getDungeon(dungeonID);
		
		nameLabel.setTextContent(Localization.Get(dungeonItem.keyName));
		
		isScrolling = false;
		
		// The count of explored stage bits is turned into a percentage: D1 and D2 use 20 per bit,
		// the others 10. For example, 3 bits in D5 give 30% and a fill of 0.3.
		int exploreProgress = checkDugeonExploreProgress(dungeonID);

		if (dungeonID == DungeonList.dungeonID.DUNGEON_ID_D1 || dungeonID == DungeonList.dungeonID.DUNGEON_ID_D2) {
			exploreProgress = exploreProgress*20;
		}else {
			exploreProgress = exploreProgress*10;
		}

		float exploreRateValue = exploreProgress/100.0f;
		exploreRateLabel.text = Localization.Get("DS_ExploreRate")+exploreProgress.ToString()+"%";
		exploreSprite.fillAmount = exploreRateValue;
		
		// D6 uses a shared unknown-description key instead of its own.
		if (dungeonID == DungeonList.dungeonID.DUNGEON_ID_D6) {

			descriptionLabel.setTextContent(Localization.Get("D0_Unknown_D"));
		}else {
			descriptionLabel.setTextContent(Localization.Get(dungeonItem.keyName+"_D"));
		}
		
		giveDungeonStory(dungeonID);

		Debug.Log("setDungeonInfoDisplay");
		// The clear symbol shows for dungeons whose progress value is below the player's progress,
		// but not while a newly unlocked dungeon is being revealed.
		if (dungeonItem.dungeonProgressValue < GlobatData.getDungeonProgress() && GlobatData.getDungeonProgress() != GlobatData.gv().newDungeonAppear) {
			clearSymbol.SetActive(true);
		}else {
			clearSymbol.SetActive(false);
		}
	}
	
	void giveDungeonStory (DungeonList.dungeonID dungeonID) {
		// Dungeon IDs without a case fall back to the first geography story.
		WorldStory.WorldStoryID theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_001;
		
		switch (dungeonID) {
		case DungeonList.dungeonID.DUNGEON_ID_D1:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_001;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D2:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_002;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D3:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_003;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D4:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_004;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D5:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_005;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D6:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_006;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D7:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_007;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D8:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_008;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D9:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_009;
			break;
		case DungeonList.dungeonID.DUNGEON_ID_D10:
			theStory = WorldStory.WorldStoryID.WS_GEOGRAPHY_010;
			break;
		}
		
		GlobatData.giveStory(theStory);
	}
	
	int checkDugeonExploreProgress (DungeonList.dungeonID dungeonID) {
		int returnValue = 0;
		
		byte currentValue;
		
		string stageTitle = null;
		DungeonList dungeonItem = DungeonList.getDungeon(dungeonID);
		stageTitle = dungeonItem.keyName;
		
		// Counts set bits across two masks. Normal stages are checked at 0x02 through 0x20, with
		// bit 0 not counted; hidden stages at 0x01 through 0x10. For example, normal progress 0x06
		// counts 2.
		int progressValue = GlobatData.getStageProgress(stageTitle);
		
		byte bitValue;
		
		//---normal stage---
		bitValue = 0x2;
		for (int i = 0; i < 5; i++) {
			currentValue = (byte)(bitValue <<i);
			if ((progressValue & currentValue) != 0x00) {
				returnValue++;
			}
		}
		
		//---hidden stage---
		progressValue = GlobatData.getHiddenStageExplored(stageTitle);
		Debug.Log("getHiddenStageExplored "+progressValue);
		Debug.Log("returnValue "+returnValue);
		
		bitValue = 0x1;
		for (int i = 0; i < 5; i++) {
			currentValue = (byte)(bitValue <<i);
			Debug.Log("currentValue "+currentValue);
			if ((progressValue & currentValue) != 0x00) {
				returnValue++;
			}
		}
		
		Debug.Log("returnValue "+returnValue);
		
		return returnValue;
	}
	
	public void btnToNextPage () {
		//select next object
		GameObject targetObject;

		Transform objectContainer = gameObject.transform;
		// Finds the centered item among the container's children and centers the next sibling;
		// onCenterStart then sees a higher index and starts the forward wipe.
		if (lastCenterObject != null) {
			for(int i=0,imax=objectContainer.childCount;i<imax;++i)
			{
				Transform t = objectContainer.GetChild(i);
				if (lastCenterObject.transform == t) {
					targetObject = objectContainer.GetChild(i+1).gameObject;
					
					isScrollByBtn = true;
					centerScript.CenterOn(targetObject.transform);
					break;
				}
			}
		}
	}
	
	public void btnToPreviousPage () {
		//select previous object
		GameObject targetObject;
		
		Transform objectContainer = gameObject.transform;
		
		// Mirror of btnToNextPage: it targets the previous sibling, so onCenterStart starts the
		// backward wipe.
		if (lastCenterObject != null) {
			for(int i=0,imax=objectContainer.childCount;i<imax;++i)
			{
				Transform t = objectContainer.GetChild(i);
				if (lastCenterObject.transform == t) {
					targetObject = objectContainer.GetChild(i-1).gameObject;
					isScrollByBtn = true;
					centerScript.CenterOn(targetObject.transform);
					break;
				}
			}
		}
	}
	

	void onCenterStart (GameObject mCenteredObject) {
		Transform objectContainer = gameObject.transform;
		
		int indexCurrent = 0;
		int indexNew = 0;

		Debug.Log("onCenterStart");

		// Direction comes from the child positions of the old and new centered items; equal
		// positions start no wipe, and with no previous item nothing happens.
		if (lastCenterObject != null) {
			for(int i=0,imax=objectContainer.childCount;i<imax;++i)
			{
				Transform t = objectContainer.GetChild(i);
				if (lastCenterObject.transform == t){
					indexCurrent = i;
					Debug.Log("indexCurrent = "+indexCurrent);
					Debug.Log(lastCenterObject.name);
					Debug.Log(t.name);
				} 
				if (mCenteredObject.transform == t) {
					indexNew = i;
					Debug.Log("indexNew = "+indexNew);
					Debug.Log(mCenteredObject.name);
					Debug.Log(t.name);
				}
			}
			
			if (indexCurrent < indexNew) {
				onNextPageStart();
			}else if( indexCurrent > indexNew) {
				onPreviousPageStart();
			}
		}
	}
	
	void onNextPageStart () {
		dungeonIndex++;
		Debug.Log("onNextPageStart dungeonIndex = "+dungeonIndex);
		// The wipe is skipped only for the first move while initScroll is set and no reveal is
		// pending; dungeonIndex changes either way.
		if (!initScroll || GlobatData.gv().newDungeonAppear != 0) {
			isScrolling = true;
			gameObject.GetComponent<UIScrollView>().enabled = false;
			teleportBtn.isEnabled = false;
			scrollStart(false, scrollEdge_R);
		}else {
			Debug.Log("onNextPageStart else");
		}
		
		initScroll = false;
	}
	
	void onPreviousPageStart () {
		dungeonIndex--;
		Debug.Log("onPreviousPageStart dungeonIndex = "+dungeonIndex);
		if (!initScroll || GlobatData.gv().newDungeonAppear != 0) {
			isScrolling = true;
			gameObject.GetComponent<UIScrollView>().enabled = false;
			teleportBtn.isEnabled = false;
			scrollStart(true, scrollEdge_L);
		}else {
			
			Debug.Log("onPreviousPageStart else");
		}

		initScroll = false;
	}
	
	void scrollStart (bool invert, TweenByPosition moveEdge) {
		audio_manager.playUISoundClip(audio_manager.SoundList.main_menu_Character);
		// invert picks the fill direction and moveEdge is the edge tween that Update follows; the
		// description fades out, and the clear markers and arrows stay hidden until the wipe
		// finishes.
		dungeonImage.invert = invert;
		scrollBG.invert = invert;
		lastMoveScrollEdge = moveEdge;
		lastMoveScrollEdge.Toggle();
		dungeonImageAlpha.Toggle();
		descriptionTween.duration = 0.25f;
		descriptionTween.Toggle();
		clearSymbol.SetActive(false);
		clearSymbolAnimate.SetActive(false);

		scrollAnimateStart = true;
		arrow_Left.SetActive(false);
		arrow_Right.SetActive(false);
		
		controlScript.disableHintCursor();
	}

	void displayClearAnimate() {
		clearSymbolAnimate.SetActive(true);
	}

	void delayScroll() {
		clearEffectPanel.SetActive(false);
		audio_manager.playBGM(audio_manager.BGMList.BGM_STAGE_SELECT);
		// Centering on the new dungeon triggers onCenterStart and, because newDungeonAppear is
		// still set, the wipe.
		centerScript.CenterOn(listItemArray[firstItemIndex]);
		controlScript.btnContainer.SetActive(true);
		dungeonIndex = firstItemIndex;
	}
	
	void disableClearParticle() {
		clearParticleEffect.SetActive(false);
	}
	
	void displayNewMonsterAppearMessage() {
		GlobatData.displayWarningMessageDialog(Localization.Get("UI_NewMonsterAppear"));
	}
}
