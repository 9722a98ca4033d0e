// The host's scene table: what each unwritten Unity scene holds, as far as the jobs need it.
using System.Collections.Generic;
using UnityEngine;

public static partial class SceneTable
{
	// The scene names of GlobatData.getSceneName, plus the debug panel under its class name.
	public static readonly string[] Names = {
		"Logo", "GameName", "CharacterSummary", "MainMenu", "StageSelect", "Adventure", "CombatScreen", "CombatResult",
		"SettingScreen", "StoreList", "SubScene_IAP", "SubScene_Bar", "SubScene_Arena", "StoryScreen", "SubScene_BuyMap",
		"SubScene_RuneStore", "SubScene_LanguageSetting", "LoadingScreen", "Scene_LadderArena", "SubScene_ArenaRank",
		"Scene_GameGuide", "SubScene_RuneTemple", "Scene_RuneEnhanceForge", "Scene_GoldAbility", "SubScene_UserManual",
		"sceneCtl_Debug" };

	// Builds the named scene: its root, its camera, then what the scene's own part adds. False for an unknown name.
	public static bool Build(string name)
	{
		if (System.Array.IndexOf(Names, name) < 0) return false;
		GameObject root = Engine.Placeholder(name.StartsWith("SubScene_") ? "UI Root Sub" : "UI Root");
		root.tag = "Root";
		root.AddComponent<UIPanel>();
		root.AddComponent<TweenAlpha>();
		root.AddComponent<rootFadeControl>();
		GameObject camera = Engine.Placeholder("Camera", root.transform);
		camera.AddComponent<Camera>();
		switch (name) {
		case "Logo": Logo(camera, root); break;
		case "GameName": GameName(camera, root); break;
		case "CharacterSummary": CharacterSummary(camera, root); break;
		case "MainMenu": MainMenu(camera, root); break;
		case "StageSelect": StageSelect(camera, root); break;
		case "Adventure": Adventure(camera, root); break;
		case "CombatScreen": CombatScreen(camera, root); break;
		case "CombatResult": CombatResult(camera, root); break;
		case "SettingScreen": SettingScreen(camera, root); break;
		case "StoreList": StoreList(camera, root); break;
		case "SubScene_IAP": SubScene_IAP(camera, root); break;
		case "SubScene_Bar": SubScene_Bar(camera, root); break;
		case "SubScene_Arena": SubScene_Arena(camera, root); break;
		case "StoryScreen": StoryScreen(camera, root); break;
		case "SubScene_BuyMap": SubScene_BuyMap(camera, root); break;
		case "SubScene_RuneStore": SubScene_RuneStore(camera, root); break;
		case "SubScene_LanguageSetting": SubScene_LanguageSetting(camera, root); break;
		case "LoadingScreen": LoadingScreen(camera, root); break;
		case "Scene_LadderArena": Scene_LadderArena(camera, root); break;
		case "SubScene_ArenaRank": SubScene_ArenaRank(camera, root); break;
		case "Scene_GameGuide": Scene_GameGuide(camera, root); break;
		case "SubScene_RuneTemple": SubScene_RuneTemple(camera, root); break;
		case "Scene_RuneEnhanceForge": Scene_RuneEnhanceForge(camera, root); break;
		case "Scene_GoldAbility": Scene_GoldAbility(camera, root); break;
		case "SubScene_UserManual": SubScene_UserManual(camera, root); break;
		case "sceneCtl_Debug": sceneCtl_Debug(camera, root); break;
		}
		return true;
	}

	// Each scene's own part, in example/Scenes/<name>.cs; a scene without one holds only its root and camera.
	static partial void Logo(GameObject camera, GameObject root);
	static partial void GameName(GameObject camera, GameObject root);
	static partial void CharacterSummary(GameObject camera, GameObject root);
	static partial void MainMenu(GameObject camera, GameObject root);
	static partial void StageSelect(GameObject camera, GameObject root);
	static partial void Adventure(GameObject camera, GameObject root);
	static partial void CombatScreen(GameObject camera, GameObject root);
	static partial void CombatResult(GameObject camera, GameObject root);
	static partial void SettingScreen(GameObject camera, GameObject root);
	static partial void StoreList(GameObject camera, GameObject root);
	static partial void SubScene_IAP(GameObject camera, GameObject root);
	static partial void SubScene_Bar(GameObject camera, GameObject root);
	static partial void SubScene_Arena(GameObject camera, GameObject root);
	static partial void StoryScreen(GameObject camera, GameObject root);
	static partial void SubScene_BuyMap(GameObject camera, GameObject root);
	static partial void SubScene_RuneStore(GameObject camera, GameObject root);
	static partial void SubScene_LanguageSetting(GameObject camera, GameObject root);
	static partial void LoadingScreen(GameObject camera, GameObject root);
	static partial void Scene_LadderArena(GameObject camera, GameObject root);
	static partial void SubScene_ArenaRank(GameObject camera, GameObject root);
	static partial void Scene_GameGuide(GameObject camera, GameObject root);
	static partial void SubScene_RuneTemple(GameObject camera, GameObject root);
	static partial void Scene_RuneEnhanceForge(GameObject camera, GameObject root);
	static partial void Scene_GoldAbility(GameObject camera, GameObject root);
	static partial void SubScene_UserManual(GameObject camera, GameObject root);
	static partial void sceneCtl_Debug(GameObject camera, GameObject root);

	// A menu's one-time hint: hidden until its first visit fades it in; its tap-to-continue label shows after 2 s.
	// checkBit picks the guide word (1 or 2) that holds the menu's bit.
	static void FirstVisitHint(GameObject root, string name, GlobatData.GameGuideList item, int checkBit)
	{
		optionFirstGuidePanel hint = Engine.Placeholder(name, root.transform).AddComponent<optionFirstGuidePanel>();
		hint.checkItem = item;
		hint.checkBit = checkBit;
		hint.tabContinueLabel.SetActive(false);
		hint.tabContinueLabel.AddComponent<UILabel>().text = "Tap to continue";
		TweenAlpha fade = hint.gameObject.AddComponent<TweenAlpha>();
		fade.enabled = false;
		fade.from = 0;
	}

	// A button object under the root holding the given script, as the scene would place it.
	public static T Button<T>(GameObject root, string name) where T : Component
	{
		return Engine.Placeholder(name, root.transform).AddComponent<T>();
	}
}
