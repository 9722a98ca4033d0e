// SubScene_RuneStore: the rune shop and, after a run, the black market.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_RuneStore(GameObject camera, GameObject root)
	{
		ListView_RuneShop list = Engine.Placeholder("ScrollView_Rune", root.transform).AddComponent<ListView_RuneShop>();
		Engine.SetArray(list, "listItem", 5);
		foreach (GameObject item in list.listItem) item.AddComponent<ListViewItem_RuneShop>();
		sceneCtl_RuneShop ctl = camera.AddComponent<sceneCtl_RuneShop>();
		// one tab per store list (heal and recovery share one); buyRune, pressCloseBtn and stopExploreBGM are onClick wiring
		Rune.RuneGameList[] groups = { Rune.RuneGameList.RUNE_GROUP_1_ATTACK, Rune.RuneGameList.RUNE_GROUP_3_RECOVERY,
			Rune.RuneGameList.RUNE_GROUP_4_BUFFER, Rune.RuneGameList.RUNE_GROUP_5_DEBUFFER };
		string[] names = { "btn_type_attack", "btn_type_recovery", "btn_type_buffer", "btn_type_debuffer" };
		Engine.SetArray(ctl, "runeTypeButtons", groups.Length);
		for (int i = 0; i < groups.Length; i++) {
			ctl.runeTypeButtons[i].name = names[i];
			ctl.runeTypeButtons[i].AddComponent<btn_sl_runeShopType>().runeType = groups[i];
		}
		ctl.normalCloseBtn.SetActive(false);
		ctl.blackShopCloseBtn.SetActive(false);
		levelTranslationBtn close = ctl.normalCloseBtn.AddComponent<levelTranslationBtn>();
		close.levelToTransfer = GlobatData.sceneList.scene_StoreList;
		close.mySubRoot = root;
		// the black market's close, after a run: to the run's result (its wiring, stopExploreBGM, sets isBossFight)
		ctl.blackShopCloseBtn.AddComponent<levelTranslationBtn>().levelToTransfer = GlobatData.sceneList.scene_CombatResult;
		AskIAPPrefab();
	}
}
