// SubScene_BuyMap: the map shop. displayNormalMap, displayRareMap, startExlore, goStageSelectScreen and
// closeScrollDisplay are onClick wiring; btn_yes holds sl_btn_buyMap.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_BuyMap(GameObject camera, GameObject root)
	{
		sceneCtl_BuyMap ctl = camera.AddComponent<sceneCtl_BuyMap>();
		ctl.btn_yes.AddComponent<sl_btn_buyMap>();
		ctl.label_mapFull_message.SetActive(false);
		Engine.SetArray(ctl, "symbol_Rarity", 5);
		Engine.SetArray(ctl, "symbol_Difficulty", 5);
		// "keep it for the portal": back to StageSelect, whose portal lists the saved maps
		levelTranslationBtn save = Engine.Placeholder("btn_saveMap", ctl.panel_GoBtn.transform).AddComponent<levelTranslationBtn>();
		save.levelToTransfer = GlobatData.sceneList.scene_StageSelect;
		save.mySubRoot = root;
		save.directTransfer = true;
		GameObject sound = (GameObject)Resources.Load("Prefabs/soundObj_BuyMap");
		if (sound.GetComponents<soundObj_buyMap>().Length == 0) {
			sound.AddComponent<AudioSource>().clip = (AudioClip)Resources.Load("Sound/UI/buyMap", typeof(AudioClip));
			sound.AddComponent<soundObj_buyMap>();
		}
		AskIAPPrefab();
	}
}
