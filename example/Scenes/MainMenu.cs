// MainMenu: the menu buttons and where they lead, the music and sound switches, the exit prompt and the first-visit hint.
using UnityEngine;

public static partial class SceneTable
{
	static partial void MainMenu(GameObject camera, GameObject root)
	{
		sceneCtl_mainMenu ctl = camera.AddComponent<sceneCtl_mainMenu>();
		ctl.btn_musicOn.SetActive(false);
		ctl.btn_musicOff.SetActive(false);
		ctl.btn_soundOn.SetActive(false);
		ctl.btn_soundOff.SetActive(false);
		ctl.exitConfirmWindow.enabled = false;
		ctl.exitConfirmWindow.from = 0;

		// the main buttons: a full scene change, or a sub-scene opened on top
		ctl.mainBtn = new GameObject[] {
			Transfer(root, "Btn_Character", GlobatData.sceneList.scene_CharacterSummary),
			Transfer(root, "Btn_Adventure", GlobatData.sceneList.scene_StageSelect),
			Transfer(root, "Btn_Store", GlobatData.sceneList.scene_StoreList),
			Transfer(root, "Btn_Setting", GlobatData.sceneList.scene_Setting),
			Additive(root, "Btn_Bar", GlobatData.sceneList.scene_SubScene_Bar),
			Additive(root, "Btn_Arena", GlobatData.sceneList.scene_SubScene_Arena) };
		Button<languageBtn>(root, "Btn_Language").gameObject.AddComponent<UILabel>().text = "繁中 / 简中";
		ctl.btnLabel = new UISubLabel[ctl.mainBtn.Length];
		for (int i = 0; i < ctl.mainBtn.Length; i++) {
			ctl.mainBtn[i].AddComponent<UILabel>().text = ctl.mainBtn[i].name.Substring(4);
			ctl.btnLabel[i] = ctl.mainBtn[i].AddComponent<UISubLabel>();
		}

		FirstVisitHint(root, "Panel_MainMenuHint", GlobatData.GameGuideList.OPTION_GUIDE_MAIN_MENU, 2);
	}

	// a main button leading to a scene, or opening a sub-scene on top (a main scene's button has no sub-root to return from)
	static GameObject Transfer(GameObject root, string name, GlobatData.sceneList target)
	{
		levelTranslationBtn btn = Button<levelTranslationBtn>(root, name);
		btn.levelToTransfer = target;
		btn.mySubRoot = null;
		return Slide(btn.gameObject);
	}

	static GameObject Additive(GameObject root, string name, GlobatData.sceneList target)
	{
		levelAdditiveBtn btn = Button<levelAdditiveBtn>(root, name);
		btn.levelToTransfer = target;
		return Slide(btn.gameObject);
	}

	// its UIButton and the slide-in tween pressAnyBtn reverses
	static GameObject Slide(GameObject go)
	{
		go.AddComponent<UIButton>();
		go.AddComponent<TweenPosition>().enabled = false;
		return go;
	}
}
