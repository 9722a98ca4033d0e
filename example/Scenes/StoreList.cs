// StoreList: the shop menu, the lucky chest, the IAP ask dialog that every "not enough" path opens
// and the first-visit hint.
using UnityEngine;

public static partial class SceneTable
{
	static partial void StoreList(GameObject camera, GameObject root)
	{
		Engine.Placeholder("resourcePanel", root.transform).AddComponent<resourcePanel>();
		sceneCtl_StoreList ctl = camera.AddComponent<sceneCtl_StoreList>();
		ctl.root = root;
		// the menu buttons load their sub-scenes over the menu; buyChest, buyChestConfirm and pressIAPButton are onClick wiring
		ctl.btn_buyMap.gameObject.AddComponent<levelAdditiveBtn>().levelToTransfer = GlobatData.sceneList.scene_SubScene_BuyMap;
		ctl.btn_runeStore.gameObject.AddComponent<levelAdditiveBtn>().levelToTransfer = GlobatData.sceneList.scene_SubScene_RuneStore;
		ctl.btn_IAP.gameObject.AddComponent<levelAdditiveBtn>().levelToTransfer = GlobatData.sceneList.scene_SubScene_IAP;
		levelTranslationBtn exit = ctl.btn_exit.gameObject.AddComponent<levelTranslationBtn>();
		exit.levelToTransfer = GlobatData.sceneList.scene_MainMenu;
		exit.mySubRoot = null;
		ChestPrefab();
		AskIAPPrefab();
		FirstVisitHint(root, "Panel_StoreHint", GlobatData.GameGuideList.OPTION_GUIDE_STORE, 1);
	}

	// Prefabs/Panel_chest: chestPanel at the root, its chest button two levels down, a tap layer; the result panel and
	// label start hidden. The animation events (enableResourceValueLabel, setMimicImage) are host calls.
	static void ChestPrefab()
	{
		GameObject panel = (GameObject)Resources.Load("Prefabs/Panel_chest");
		if (panel.GetComponents<chestPanel>().Length > 0) return;
		panel.AddComponent<chestPanel>();
		tapToContinue tap = Engine.Placeholder("tapLayer", panel.transform).AddComponent<tapToContinue>();
		tap.gameObject.SetActive(false);
		Transform widget = Engine.Placeholder("Widget_Chest", panel.transform).transform;
		btn_chest_press press = Engine.Placeholder("btn_chest_press", widget).AddComponent<btn_chest_press>();
		press.chestPanel = panel;
		press.tapLayer = tap;
		press.resourcePanel.SetActive(false);
		press.resourceValue = Engine.Placeholder("resourceValue", press.transform).AddComponent<UISubLabel>();
		press.resourceValue.gameObject.SetActive(false);
	}

	// Prefabs/Panel_askIAP, used by every scene's "not enough" path: askIAPPanel; its buttons open SubScene_IAP, which
	// holds no purchase code. Other scenes may call this too.
	public static void AskIAPPrefab()
	{
		GameObject panel = (GameObject)Resources.Load("Prefabs/Panel_askIAP");
		if (panel.GetComponents<askIAPPanel>().Length > 0) return;
		askIAPPanel ask = panel.AddComponent<askIAPPanel>();
		foreach (GameObject btn in new[] { ask.btnGold, ask.btnShard, ask.btnDiamon })
			btn.AddComponent<levelAdditiveBtn>().levelToTransfer = GlobatData.sceneList.scene_SubScene_IAP;
	}
}
