/*
 * Runs the rune shop. Awake loads the rune stock: a black market list when returning from
 * exploration (a second list for one dungeon), or else the normal store list. Start shows the
 * matching close button and the player's gold. Selecting a rune fills the info panel through
 * updateDisplayInfo, which records currentDisplayRuneID for buyRune. Buying deducts gold, grants
 * the rune and refreshes the list.
 */
using UnityEngine;

public class sceneCtl_RuneShop : MonoBehaviour {

	public GameObject[] runeTypeButtons;
	public ListView_RuneShop runeScrollView;

	public TweenAlpha panel_Info;
	public UITexture texture_runeIcon;
	public UISubLabel label_Name;
	public UISubLabel label_Level;
	public UISubLabel label_Cost;
	public UISubLabel label_CoolDown;
	public UISubLabel label_Type;
	public UISubLabel label_Description;
	public UISubLabel label_ability_Red;
	public UISubLabel label_ability_Green;
	public UISubLabel label_ability_Pruple;
	public UISubLabel label_ability_White;
	public UISubLabel label_ability_Yellow;
	public UISubLabel label_ability_Blue;

	public UISubLabel label_playerGold;

	public UILabel label_buyConfirm;
	public GameObject buyButton;

	public Rune.RuneGameList currentDisplayRuneID;

	GameObject currentTypeBtn;

	public GameObject normalCloseBtn;
	public GameObject charBtn;
	public GameObject blackShopCloseBtn;

	void Awake() {		
		// The stock is set up in Awake, so it is in place before Start fills the scroll view.
		if (GlobatData.gv ().isReturnFromExplore) {
			DungeonList dungeon			= DungeonList.getDungeon(GlobatData.gv().selectedStage);
			if(dungeon.ID == DungeonList.dungeonID.STAGE_ID_D5H1) {
				StoreList.initRuneTypeArray(StoreList.StoreListEnum.Store_BlackMarket02);
			}
			else{
				StoreList.initRuneTypeArray(StoreList.StoreListEnum.Store_BlackMarket01);
			}
		} else {
			// Opening the normal shop sets the new-store-item event value to 0.
			GlobatData.setEventDB(GlobatData.eventDBValue.EV_NEW_STORE_ITEM, 0);
			StoreList.initRuneTypeArray(StoreList.StoreListEnum.Store001);
		}
	}

	// Use this for initialization
	void Start () {
		if (GlobatData.gv ().isReturnFromExplore) {
			DungeonList dungeon = DungeonList.getDungeon (GlobatData.gv().selectedStage);
			// Returning from exploration also copies the dungeon's exp into combatLootEXP.
			GlobatData.gv ().combatLootEXP					= dungeon.exp;
			blackShopCloseBtn.SetActive(true);
			charBtn.SetActive(false);
		} else {
			normalCloseBtn.SetActive(true);
		}	

		// Check if come from dungeon select scene
		if(GlobatData.gv().isFromDungeonSelect) {
			audio_manager.playBGM(audio_manager.BGMList.BGM_SHOP_MENU);
		}

		displayTypeButton ();
		label_playerGold.setTextContent (GlobatData.getGold ().ToString ());
	}

	public void stopExploreBGM() {
		audio_manager.playUISoundClip (audio_manager.SoundList.main_menu_Advenure);
		audio_manager.stopBGM ();
		// Besides stopping the music, this marks the coming fight as a boss fight.
		GlobatData.gv ().isBossFight = true;
	}

	public void pressCloseBtn() {
		if(GlobatData.gv().isFromDungeonSelect) {
			// The music switches back to the stage-select track only when the shop was entered
			// from dungeon select, and the flag is cleared either way.
			audio_manager.playBGM(audio_manager.BGMList.BGM_STAGE_SELECT);
		}
		GlobatData.gv().isFromDungeonSelect = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void displayTypeButton() {
		runeScrollView.setDisplayData (Rune.RuneGameList.RUNE_GROUP_1_ATTACK);
	}

	public void pressTypeButton(GameObject btn){

		// Clicking the type that is already selected does nothing. Otherwise the new button is
		// selected and the previous one, if any, is deselected.
		if (btn == currentTypeBtn)
						return;		
		
		btn_sl_runeShopType shopRuneButton 		= btn.GetComponent<btn_sl_runeShopType> ();				
		shopRuneButton.setSelected (true);


		if (currentTypeBtn != null) {
			shopRuneButton	= currentTypeBtn.GetComponent<btn_sl_runeShopType>();
			shopRuneButton.setSelected(false);
		}

		currentTypeBtn = btn;
	}

	public void updateDisplayInfo(Rune.RuneGameList runeID) {

		Rune rune			= Rune.getBaseRune (runeID);

		string textureName			= GlobatData.getRuneImage (rune.ID);
		Texture2D runeTexture		= (Texture2D)Resources.Load (textureName, typeof(Texture2D));
		texture_runeIcon.mainTexture = runeTexture;

		label_Name.setTextContent (rune.name);
		// The level label is fixed at 1, because the panel shows the base rune from getBaseRune.
		label_Level.setTextContent (Localization.Get ("Info_Lv") + "1");
		label_Cost.setTextContent (Localization.Get("Info_Cost") + rune.cost);
		// The cooldown is shown with one decimal place, for example 2.5.
		label_CoolDown.setTextContent (Localization.Get ("Info_Cooldown") + rune.coolDown.ToString("F1"));
		label_Description.setTextContent (Rune.runeDescription (rune.ID, (int)rune.LV, false));
		label_Type.setTextContent (Rune.runeClassName (rune.ID) + " - " + Rune.runeTypeName (rune));

		setAbilityDisplay (runeID);

		string confirmText 			= Localization.Get ("UI_BuyRuneConfirm");
		// The <gold> placeholder in the localized prompt is replaced with the rune's shop price.
		confirmText 				= confirmText.Replace ("<gold>", (rune.ShopPrice).ToString ());
		buyButton.SetActive(true);
		label_buyConfirm.text 		= confirmText;

		currentDisplayRuneID 		= runeID;
		panel_Info.PlayForward ();
	}

	void setAbilityDisplay(Rune.RuneGameList runeID) {

		Rune rune			= Rune.getBaseRune (runeID);

		// Each default colour value is cast to int and shown as a percentage.
		int redValue		= (int) rune.default_red;
		int greenValue		= (int) rune.default_green;
		int blueValue		= (int) rune.default_blue;
		int yellowValue		= (int) rune.default_yellow;
		int whiteValue		= (int) rune.default_white;
		int purpleValue		= (int) rune.default_purple;
		
		label_ability_Red.setTextContent (redValue.ToString () + "%");
		label_ability_Green.setTextContent (greenValue.ToString () + "%");
		label_ability_Pruple.setTextContent (purpleValue.ToString () + "%");
		label_ability_White.setTextContent (whiteValue.ToString () + "%");
		label_ability_Yellow.setTextContent (yellowValue.ToString () + "%");
		label_ability_Blue.setTextContent (blueValue.ToString () + "%");
	}

	public void buyRune() {

		Rune rr				= Rune.getBaseRune (currentDisplayRuneID);
		// The price is negated so that addGold subtracts it. The check below compares the price
		// itself, so having exactly that much gold is enough.
		int gold 			= (int)rr.ShopPrice * -1;

		if (rr.ShopPrice <= GlobatData.getGold ()) {
			GlobatData.addGold (gold);
			label_playerGold.setTextContent (GlobatData.getGold ().ToString ());
			GlobatData.giveRune (currentDisplayRuneID);
			// The bought rune leaves the stock (a black market keeps the rest of its own) and the
			// current list type is redisplayed, so the view reflects the change.
			if (GlobatData.gv ().isReturnFromExplore)
				StoreList.getRuneTypeArray (runeScrollView.listType).Remove (currentDisplayRuneID);
			else
				StoreList.initRuneTypeArray (StoreList.StoreListEnum.Store001);
			runeScrollView.setDisplayData (runeScrollView.listType);
			panel_Info.PlayReverse ();
		} 
		else {
			// Without enough gold, the IAP prompt opens on page 1.
			GlobatData.gv().iapFirstPage = 1;
			GlobatData.displayIAPAskMessageDialog(GlobatData.gv().iapFirstPage);
		}
	}
}
