// SettingScreen: music and sound switches, reset, rate, Facebook share, the world-story book,
// the monster collection with its practice fight, the user manual and the first-visit hint. The
// switches, rate, share and the two books are onClick wiring of sceneCtl_Setting's public methods (host: call
// sceneCtl_Setting <method>).
using UnityEngine;

public static partial class SceneTable
{
	static partial void SettingScreen(GameObject camera, GameObject root)
	{
		sceneCtl_Setting ctl = camera.AddComponent<sceneCtl_Setting>();
		// updateMusicSoundBtn only switches buttons on, so all four start hidden
		ctl.btn_musicOn.SetActive(false);
		ctl.btn_musicOff.SetActive(false);
		ctl.btn_soundOn.SetActive(false);
		ctl.btn_soundOff.SetActive(false);
		ctl.fbBlockLayer.SetActive(false);
		ctl.btn_resetData.AddComponent<btn_setting_resetData>();
		levelTranslationBtn back = ctl.btn_return.AddComponent<levelTranslationBtn>();
		back.levelToTransfer = GlobatData.sceneList.scene_MainMenu;
		back.mySubRoot = null;
		// the user manual, which no script opens: a scene button loads it over the settings
		Button<levelAdditiveBtn>(root, "btn_manual").levelToTransfer = GlobatData.sceneList.SubScene_UserManual;
		WorldStoryPrefab();
		MonsterCollectPrefab();
		FirstVisitHint(root, "Panel_SettingHint", GlobatData.GameGuideList.OPTION_GUIDE_SETTING, 1);
	}

	// Prefabs/Panel_WorldStoryPrefabs: the book, its list and its detail page on the root (the rows and tabs link to them
	// as their parent), five topic tabs, five rows, and the map with 83 notes (forces from the 49th).
	static void WorldStoryPrefab()
	{
		GameObject panel = (GameObject)Resources.Load("Prefabs/Panel_WorldStoryPrefabs");
		if (panel.GetComponents<worldStoryPanel>().Length > 0) return;
		worldStoryPanel book = panel.AddComponent<worldStoryPanel>();
		ListView_WorldStory list = panel.AddComponent<ListView_WorldStory>();
		settingScreen_WorldStoryDetail detail = panel.AddComponent<settingScreen_WorldStoryDetail>();
		WorldStory.WorldStoryID[] types = { WorldStory.WorldStoryID.STORY_TYPE_GOD, WorldStory.WorldStoryID.STORY_TYPE_GEOGRAPHY,
			WorldStory.WorldStoryID.STORY_TYPE_RACE, WorldStory.WorldStoryID.STORY_TYPE_LEGEND, WorldStory.WorldStoryID.STORY_TYPE_TRAVEL };
		string[] names = { "btn_ws_god", "btn_ws_geography", "btn_ws_race", "btn_ws_legend", "btn_ws_travel" };
		Engine.SetArray(book, "storyTypeButtons", types.Length);
		for (int i = 0; i < types.Length; i++) {
			book.storyTypeButtons[i].name = names[i];
			book.storyTypeButtons[i].AddComponent<btn_setting_worldStroyType>().storyType = types[i];
		}
		Engine.SetArray(list, "listItem", 5);
		foreach (GameObject item in list.listItem) item.AddComponent<ListViewItem_WorldStory>();
		detail.textBackground.SetActive(false);
		detail.mapBackground.SetActive(false);
		detail.particleEffect.SetActive(false);
		Engine.SetArray(detail, "mapNote", 83);
		for (int i = 48; i < 83; i++) detail.mapNote[i].AddComponent<settingScreen_ForceIcon>();
	}

	// Prefabs/Panel_MonsterCollectPrefabs: the list and the detail page on the root, five rows, six skill buttons, six loot
	// buttons with their frames, the still-buffer button and the skill popup.
	static void MonsterCollectPrefab()
	{
		GameObject panel = (GameObject)Resources.Load("Prefabs/Panel_MonsterCollectPrefabs");
		if (panel.GetComponents<ListView_MonsterCollect>().Length > 0) return;
		ListView_MonsterCollect list = panel.AddComponent<ListView_MonsterCollect>();
		settingScreen_MonsterCollectDetail detail = panel.AddComponent<settingScreen_MonsterCollectDetail>();
		Engine.SetArray(list, "listItem", 5);
		foreach (GameObject item in list.listItem) item.AddComponent<ListViewItem_MonsterCollect>();
		Engine.SetArray(detail, "skillButtons", 6);
		Engine.SetArray(detail, "lootButtons", 6);
		Engine.SetArray(detail, "lootContainers", 6);
		foreach (GameObject btn in detail.skillButtons) btn.AddComponent<settingScreen_SkillBtn>();
		foreach (GameObject btn in detail.lootButtons) btn.AddComponent<settingScreen_SkillBtn>();
		detail.stillBufBtn.AddComponent<settingScreen_SkillBtn>();
	}
}
