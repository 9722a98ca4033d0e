// StageSelect: the area pager with its arrows, the stage-button panel, the portal with the purchased maps, the arena
// button, the mission hint on the stage cursor and the rune guide panel.
using UnityEngine;

public static partial class SceneTable
{
	static partial void StageSelect(GameObject camera, GameObject root)
	{
		sceneCtl_dungeonSelect ctl = camera.AddComponent<sceneCtl_dungeonSelect>();

		// The area pager: a scroll view centring one area item per dungeon D1..D6.
		GameObject pager = Engine.Placeholder("ScrollView_Dungeon", root.transform);
		UIScrollView scroll = pager.AddComponent<UIScrollView>();
		pager.AddComponent<UICenterOnChild>();
		dungeonListView list = pager.AddComponent<dungeonListView>();
		ctl.scrollViewScript = scroll;
		Engine.SetArray(list, "dungeonImageAtlas", 6);
		// the page-edge tweens wait in the scene until a page turn plays them
		list.scrollEdge_L = Button<TweenByPosition>(root, "Sprite_EdgeL");
		list.scrollEdge_R = Button<TweenByPosition>(root, "Sprite_EdgeR");
		list.scrollEdge_L.enabled = false;
		list.scrollEdge_R.enabled = false;
		DungeonList.dungeonID[] areas = { DungeonList.dungeonID.DUNGEON_ID_D1, DungeonList.dungeonID.DUNGEON_ID_D2,
			DungeonList.dungeonID.DUNGEON_ID_D3, DungeonList.dungeonID.DUNGEON_ID_D4, DungeonList.dungeonID.DUNGEON_ID_D5,
			DungeonList.dungeonID.DUNGEON_ID_D6 };
		list.listItemArray = new Transform[areas.Length];
		for (int i = 0; i < areas.Length; i++) {
			GameObject item = Engine.Placeholder("Area_D" + (i + 1), pager.transform);
			item.AddComponent<dungeonListViewItem>().dungeonID = areas[i];
			item.AddComponent<UIDragScrollView>().scrollView = scroll;
			list.listItemArray[i] = item.transform;
		}

		// The page arrows, each in the container the stage panel hides.
		for (int i = 0; i < 2; i++) {
			bool next = i == 1;
			GameObject box = Engine.Placeholder(next ? "Container_ArrowRight" : "Container_ArrowLeft", root.transform);
			ds_brn_arrow arrow = Engine.Placeholder(next ? "Btn_ArrowRight" : "Btn_ArrowLeft", box.transform).AddComponent<ds_brn_arrow>();
			arrow.isNextBtn = next;
			if (next) { ctl.arrow_rightContainer = box; list.arrow_Right = arrow.gameObject; }
			else { ctl.arrow_leftContainer = box; list.arrow_Left = arrow.gameObject; }
		}

		// The stage buttons of the shown area: S1..S5 (progress bits 0x01..0x10) and the hidden H1..H5.
		ds_panel_stageBtn panel = Button<ds_panel_stageBtn>(root, "Panel_StageBtn");
		ctl.stageBtnLayer = panel.gameObject;
		panel.normalStage = new GameObject[5];
		panel.hiddenStage = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			panel.normalStage[i] = StageButton("Btn_Stage" + (i + 1), panel.transform, 1 << i, false);
			panel.hiddenStage[i] = StageButton("Btn_Hidden" + (i + 1), panel.transform, 1 << i, true);
		}
		ds_closeBtn close = Button<ds_closeBtn>(root, "Btn_CloseStage");
		ctl.clostBtn = close.gameObject;
		close.gameObject.SetActive(false);

		// The mission hint sits on the stage cursor and shows when the mission's stage is selected.
		ds_btn_missionHint hint = Engine.Placeholder("Btn_MissionHint", ctl.selectCusor).AddComponent<ds_btn_missionHint>();
		ctl.selectCusorHintBtn = hint.gameObject;
		hint.gameObject.SetActive(false);

		// The portal and the arena buttons; the portal lists the purchased maps in up to 10 slots.
		ds_btn_teleport portal = Button<ds_btn_teleport>(root, "Btn_Portal");
		ds_btn_arena arena = Button<ds_btn_arena>(root, "Btn_Arena");
		ds_closeTeleprotBtn closePortal = Button<ds_closeTeleprotBtn>(root, "Btn_ClosePortal");
		closePortal.gameObject.SetActive(false);
		list.teleportBtn = portal.gameObject.AddComponent<UIButton>();
		portal.scrollViewPanel = closePortal.scrollViewPanel = arena.scrollViewPanel = pager;
		portal.stageImage = closePortal.stageImage = arena.stageImage = list.dungeonImage;
		portal.closeBtn = close.gameObject;
		portal.closeTeleportBtn = closePortal.gameObject;
		portal.portalBtn = portal.gameObject;
		portal.arenaBtn = arena.gameObject;
		closePortal.closeBtn = close.gameObject;
		closePortal.closeTeleportBtn = closePortal.gameObject;
		closePortal.portalBtn = portal.gameObject;
		closePortal.arenaBtn = arena.gameObject;
		arena.closeBtn = close.gameObject;
		arena.portalBtn = portal.gameObject;
		arena.arenaBtn = arena.gameObject;
		GameObject maps = Engine.Placeholder("Panel_PurchaseStage", root.transform);
		for (int i = 0; i < GlobatData.MAX_PURCHASE_MAP_SLOT; i++) {
			GameObject slot = Engine.Placeholder("Btn_Map" + (i + 1), maps.transform);
			ds_btn_purchaseStage p = slot.AddComponent<ds_btn_purchaseStage>();
			p.stageIndex = i;
			p.stageID = (DungeonList.dungeonID)(1001 + i);
			p.stageType = DungeonList.stageType.STAGE_TYPE_PURCHASE;
			// the stars show while the map is selected
			p.label_Rarity.gameObject.SetActive(false);
			p.label_Difficulty.gameObject.SetActive(false);
			// a stage button of the purchase type, which leaves the click to ds_btn_purchaseStage
			stageBtn s = slot.AddComponent<stageBtn>();
			s.stageID = p.stageID;
			s.stageType = DungeonList.stageType.STAGE_TYPE_PURCHASE;
		}

		// the ask dialog opened when the gold or gems fall short (StoreList.cs)
		AskIAPPrefab();

		// The rune guide panel, shown by the controller's Start while a rune guide runs.
		ds_guidePanel guide = Button<ds_guidePanel>(root, "Panel_Guide");
		ctl.guidePanel = guide.gameObject;
		guide.gameObject.SetActive(false);
	}

	// A stage button as the panel holds it: a plain object, so that a script it lacks (ds_btn_purchaseStage) stays
	// missing, with its name label, selection sprite and mission mark; a hidden one also has its shard count label.
	static GameObject StageButton(string name, Transform parent, int bit, bool hidden)
	{
		GameObject go = StagePart(name, parent);
		go.AddComponent<UIButton>();
		stageBtn s = go.AddComponent<stageBtn>();
		s.stageHexValue = (GlobatData.HexValue)bit;
		// S5 is the area's last stage: its first clear in the newest area opens the next area
		s.isFinalStage = !hidden && bit == 0x10;
		s.missionHint = StagePart("Sprite_MissionHint", go.transform);
		StagePart("Sprite_Selected", go.transform).AddComponent<TweenAlpha>();
		GameObject label = StagePart("Label_StageName", go.transform);
		label.AddComponent<UILabel>();
		if (hidden) {
			go.AddComponent<TweenScale>();
			label.AddComponent<TweenColor>();
			GameObject shards = StagePart("Label_MapSardName", label.transform);
			shards.AddComponent<UILabel>();
			shards.AddComponent<TweenColor>();
		}
		return go;
	}

	static GameObject StagePart(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		return go;
	}
}
