/*
 * Controls the store hub. It starts the shop music in Awake, and after a transfer it shows one of
 * several randomly chosen transfer messages a second later. Buying a chest disables the hub
 * buttons until the chest panel is destroyed, when the panel's callback runs returnFromBuyChest to
 * re-enable them.
 */
using UnityEngine;

public class sceneCtl_StoreList : MonoBehaviour {

	public UIButton btn_buyMap, btn_IAP, btn_runeStore, btn_buyChest, btn_exit;
	public GameObject root;
	public UIButton btn_buyChestConfirm;
	public UILabel label_NotEnoughGold;

	public resourcePanel resourceScript;

	public TweenAlpha panel_startConfirm;

	public GameObject mainMenuBtn;
	public GameObject closeBtn;

	void Awake () {
		audio_manager.playBGM (audio_manager.BGMList.BGM_SHOP_MENU);
	}

	// Use this for initialization
	void Start () {
		if (GlobatData.gv ().isBeenTransfer) {
			// The message key is built from a random number, so rndValue returning 2 gives
			// UI_DialogMsg_Transfer02. The flag is then cleared, so the message shows once per
			// transfer.
			StartCoroutine (GlobatData.displayMessageDialogDelay (Localization.Get ("UI_DialogMsg_Transfer0" + GlobatData.rndValue (1, 3).ToString ()), 1.0f));
			GlobatData.gv().isBeenTransfer = false;
		}
	}

	public void buyChest() {
		btn_buyMap.isEnabled 		= false;
		btn_IAP.isEnabled 			= false;
		btn_runeStore.isEnabled 	= false;
		btn_buyChest.isEnabled 		= false;
		btn_exit.isEnabled 			= false;
		btn_buyChestConfirm.isEnabled = true;
		label_NotEnoughGold.enabled = false;
	}

	public void buyChestConfirm() {

		// The lucky chest costs 500 gold. The resource panel script is disabled while the chest is
		// open and re-enabled on return.
		if (GlobatData.getGold () >= 500) {
			GameObject chestPrefab		= (GameObject)Resources.Load ("Prefabs/Panel_chest");
			GameObject newChild			= NGUITools.AddChild (root, chestPrefab);    
			chestPanel chest			= newChild.GetComponent<chestPanel> ();
			chest.onDestoryPanel		= new chestPanel.onDestoryDelegate (returnFromBuyChest);
			chest.chestID				= Chest.chestType.chestType_LuckyChest; 
			
			GlobatData.addGold (-500);
			resourceScript.enabled 		= false;
			resourceScript.updateResource ();
			panel_startConfirm.PlayReverse ();
		} else {
			GlobatData.gv().iapFirstPage = 1;
			GlobatData.displayIAPAskMessageDialog(GlobatData.gv().iapFirstPage);
		}
	}

	public void returnFromBuyChest() {
		btn_buyMap.isEnabled 		= true;
		btn_IAP.isEnabled 			= true;
		btn_runeStore.isEnabled 	= true;
		btn_buyChest.isEnabled 		= true;
		btn_exit.isEnabled 			= true;
		resourceScript.enabled 		= true;
	}

	public void pressIAPButton() {
		GlobatData.gv().iapFirstPage = 0;
	}
}
