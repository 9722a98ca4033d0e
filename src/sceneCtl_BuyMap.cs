/*
 * Drives the map purchase screen. Choosing a map kind shows a confirm prompt with its cost.
 * Confirming charges shards or gems and grants a random purchasable map, then a scroll unrolls to
 * reveal the map's name, background and its rarity and difficulty symbols before a go button fades
 * in. Closing reverses the panels and, half a second later, puts every control back in its
 * starting state for another purchase. currentBuyType, set in displayMapPanel, decides which
 * currency buyMap uses, and dID and currentPurchasedMapIdx, set in buyMap, are read when the
 * reveal runs.
 */
using UnityEngine;

public class sceneCtl_BuyMap : MonoBehaviour {
	public tapToContinue tapLayer;
	public TweenAlpha panel_Scroll;
	public TweenAlpha panel_UI;
	public TweenAlpha panel_GoBtn;
	public GameObject btn_no;
	public GameObject btn_yes;
	public GameObject label_confirm_message;
	
	public UISprite scrollBG_L,scrollBG_R;

	public TweenScale scrollPanel;
	public TweenPosition scrollEdge_L, scrollEdge_R;

	public GameObject resourcePanel;
	public UISubLabel label_shard;
	public UISubLabel label_gem;
	public GameObject buyYesBtn;
	public GameObject label_mapFull_message;

	public UISubLabel label_stageName;
	public TweenAlpha texture_stageBG;
	public TweenAlpha label_Rarity;
	public TweenAlpha label_Difficulty;
	public GameObject[] symbol_Rarity;
	public GameObject[] symbol_Difficulty;

	DungeonList.purchaseDungeonID dID;
	int currentBuyType;

	GameObject soundObj_Map;

	bool scrollAnimateStart = false;
	int currentPurchasedMapIdx;

	float tweenParameter = 0.9f;

	// Use this for initialization
	void Start () {
	 	tapLayer.tapScreen = new tapToContinue.TapScreen (closeScrollDisplay);

		label_shard.setTextContent(GlobatData.getShard().ToString());
		label_gem.setTextContent(GlobatData.getGem().ToString());
	}		
	
	// Update is called once per frame
	void Update () {
		// While the scroll unrolls, each background half fills in step with its edge tween scaled
		// by tweenParameter, so a factor of 0.5 gives a fill of 0.45. The reveal starts once the
		// left edge factor is exactly 1, and it runs once because the flag is cleared first.
		if(scrollAnimateStart) {			
			scrollBG_L.fillAmount = scrollEdge_L.tweenFactor * tweenParameter;
			scrollBG_R.fillAmount = scrollEdge_R.tweenFactor * tweenParameter;	
			if(scrollEdge_L.tweenFactor == 1.0f) {
				scrollAnimateStart = false;				
				displayRandomStage();
			}
		}	
	}

	/// <summary>
	/// The map is charged and picked before any animation starts, and the confirm controls are
	/// hidden while the scroll plays.
	/// </summary>
	public void  setScrollAnimateStart() {		
		buyMap();
		btn_no.SetActive(false);
		btn_yes.SetActive(false);
		label_confirm_message.SetActive(false);
		resourcePanel.SetActive(false);
		
		scrollPanel.PlayForward();
		scrollEdge_L.PlayForward();
		scrollEdge_R.PlayForward();		
		scrollAnimateStart = true;
	}

	public void enableResourcePanel() {
		resourcePanel.SetActive(true);
	}
			
	void displayRandomStage() {
		// Turns the value returned by givePurchaseMap into a dungeonID by adding 1001, so 3
		// becomes 1004. Stage progress and the hex value are then cleared so the run on this map
		// begins fresh.
		currentPurchasedMapIdx 				+= 1001;
		GlobatData.clearAdventureProgress();
		GlobatData.gv ().selectedStage 		= (DungeonList.dungeonID)currentPurchasedMapIdx;
		GlobatData.gv ().currentStageHexValue = 0;
		
		DungeonList dungeon 				= DungeonList.getPurchaseDungeon (dID);
		GlobatData.gv ().stageType 			= dungeon.dungeonType;
		GlobatData.gv ().isFinalStage 		= false;
		
		// Hides the symbols beyond the dungeon's rating, so with an mRarity of 3 only the first
		// three rarity symbols stay visible. resetUIComponent reactivates the hidden ones.
		int i = 0;
		foreach (GameObject rarity in symbol_Rarity) {
			if(i>=dungeon.mRarity) {
				rarity.SetActive(false);
			}
			i++;
		}
		i = 0;
		foreach (GameObject diff in symbol_Difficulty) {
			if(i>=dungeon.mDifficulty) {
				diff.SetActive(false);
			}
			i++;
		}
		
		label_stageName.setTextContent(Localization.Get (dungeon.keyName));
		label_stageName.gameObject.GetComponent<TweenAlpha>().PlayForward();
		label_stageName.gameObject.GetComponent<TweenColor>().PlayForward();
		texture_stageBG.PlayForward();

		Invoke ("displayAdventureOrSaveBtn", 6.0f);
	}

	void displayAdventureOrSaveBtn() {
		panel_GoBtn.PlayForward();		
	}

	public void closeScrollDisplay() {				
		panel_Scroll.PlayReverse ();
		panel_UI.PlayReverse ();
		panel_GoBtn.PlayReverse ();
				
		// The reset waits half a second, so the reverse fades can play before the controls come
		// back.
		Invoke ("resetUIComponent", 0.5f);
	}

	void resetUIComponent() {
		btn_no.SetActive(true);
		btn_yes.SetActive(true);
		label_confirm_message.SetActive(true);
		
		scrollPanel.ResetToBeginning();
		scrollEdge_L.ResetToBeginning();
		scrollEdge_R.ResetToBeginning();

		scrollBG_L.fillAmount = 0.0f;
		scrollBG_R.fillAmount = 0.0f;

		texture_stageBG.PlayReverse();
		label_stageName.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
		label_stageName.gameObject.GetComponent<TweenColor>().ResetToBeginning();
		label_stageName.gameObject.GetComponent<UILabel>().alpha = 0.0f;
		label_Difficulty.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
		label_Rarity.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
		foreach (GameObject rarity in symbol_Rarity) {
			// Symbols hidden during the last reveal have their alpha and scale tweens disabled
			// before they are reactivated. Every symbol is then rewound, so the next reveal starts
			// from the first frame.
			if(!rarity.activeInHierarchy) {
				rarity.gameObject.GetComponent<TweenAlpha>().enabled = false;
				rarity.gameObject.GetComponent<TweenScale>().enabled = false;
				rarity.SetActive(true);
			}
			rarity.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
			rarity.gameObject.GetComponent<TweenScale>().ResetToBeginning();
		}
		foreach (GameObject diff in symbol_Difficulty) {
			if(!diff.activeInHierarchy) {
				diff.gameObject.GetComponent<TweenAlpha>().enabled = false;
				diff.gameObject.GetComponent<TweenScale>().enabled = false;
				diff.SetActive(true);
			}
			diff.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
			diff.gameObject.GetComponent<TweenScale>().ResetToBeginning();
		}
	}
	
	public void buyMap() {

		// Type 1 costs 10 shards for a map drawn by rndValue(1, 26). Any other type costs one gem
		// for a map drawn by rndValue(26, 43), so the two kinds draw from separate ID ranges.
		if (currentBuyType == 1) {
			dID		= (DungeonList.purchaseDungeonID)GlobatData.rndValue (1, 26);
			int shard = - 10;
			GlobatData.addShard (shard);				
		} else {
			dID		= (DungeonList.purchaseDungeonID)GlobatData.rndValue (26, 43);
			int gem = 0;
			gem 	-= 1;
			GlobatData.addGem (gem);				
		}

		// The test flag forces a fixed map after the currency has already been taken.
		if (GlobatData.gv().TEST_FLAG_BUY_MAP) {
			dID = DungeonList.purchaseDungeonID.STAGE_ID_PD_24;
		}
		
		label_shard.setTextContent(GlobatData.getShard().ToString());
		label_gem.setTextContent(GlobatData.getGem().ToString());

		currentPurchasedMapIdx = GlobatData.givePurchaseMap (dID);
	}		
	
	public void displayNormalMap() {
		displayMapPanel (1);
	}	
	
	public void displayRareMap() {
		displayMapPanel (2);
	}

	public void goStageSelectScreen() {		
		GlobatData.gv().isGoFromMapPurchase = true;	
	}
	
	void displayMapPanel(int type) {
		string message = string.Empty;
		// Check map is full
		DungeonList.purchaseDungeonID[] dungeonIDList = GlobatData.getPurchaseMapArray ();
		// With ten or more maps held, the full message replaces the prompt, and the resource panel
		// and yes button are hidden.
		if(dungeonIDList.Length >= 10) {
			Debug.Log ("Map full");
			label_mapFull_message.SetActive(true);
			label_confirm_message.SetActive(false);
			resourcePanel.SetActive(false);
			btn_yes.SetActive(false);
			return;
		}
						
		if (type == 1) {	
			Debug.Log ("Map type = 1");
			// iapFirstPage records the chosen currency, 2 for shards and 0 for gems. sl_btn_buyMap
			// reads it to check funds before the purchase goes ahead.
			GlobatData.gv().iapFirstPage = 2;	
			message		= Localization.Get ("UI_BuyMapConfirm");
			message		= message.Replace ("<shard>", GlobatData.MAP_SHARD_COST.ToString());
			btn_yes.SetActive(true);
		} else {
			Debug.Log ("Map type = 2");
			GlobatData.gv().iapFirstPage = 0;	
			message		= Localization.Get ("UI_BuyMapGemConfirm");
			message		= message.Replace ("<gem>", GlobatData.MAP_GEM_COST.ToString());
			btn_yes.SetActive(true);
		}

		currentBuyType = type;
		label_mapFull_message.SetActive(false);
		label_confirm_message.SetActive(true);
		label_confirm_message.GetComponent<UILabel>().text = message;
	}
	
	public void startExlore() {			
		// A new run, from the start of the map, as StageSelect starts one.
		GlobatData.gv().explorePercent = 0;
		GlobatData.gv().gRemovePurchaseMap = true;
		DungeonList dungeon 				= DungeonList.getDungeon (GlobatData.gv().selectedStage);
		GlobatData.gv().selectedPurchaseStage = dungeon.purchaseID;
		GlobatData.gv ().sortExploreEvent (dungeon.combatNumber, dungeon.eventNumber);			
		audio_manager.playUISoundClip (audio_manager.SoundList.main_menu_Advenure);
		audio_manager.playBGM (audio_manager.BGMList.BGM_DUNGEON_EXPLORE);
		string sceneText 					= GlobatData.getSceneName (GlobatData.sceneList.scene_Adventure);
		GlobatData.gv ().subRootParents.Clear ();
		GlobatData.setLevelTranslation (0.0f, 0.5f, 1.0f, sceneText);
	}

	public void playStarSound(){
		audio_manager.playUISoundClip(audio_manager.SoundList.combatResult_gotLoot);
	}

	public void playBuyMapSound(){

		// Check object exists
		if(soundObj_Map != null) {			
			// Any previous sound object is destroyed first, so repeated purchases don't stack
			// sounds. The new one is created as a child of this object.
			DestroyObject (soundObj_Map);
		}
		soundObj_Map = null;

		// Create sound object
		string soundObjectRes = "Prefabs/soundObj_BuyMap";
		GameObject soundObjPrefab = (GameObject)Resources.Load (soundObjectRes);
		soundObj_Map = NGUITools.AddChild (gameObject, soundObjPrefab);
	}
}
