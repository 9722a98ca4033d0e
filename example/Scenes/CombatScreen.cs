// CombatScreen: the fight. The camera holds sceneCtl_combat; the scene's buttons hold their press scripts.
using UnityEngine;

public static partial class SceneTable
{
	static partial void CombatScreen(GameObject camera, GameObject root)
	{
		// Scripts the controller's fields link to are placed first, as the scene links them.
		GameObject monsterImage = Engine.Placeholder("monsterImage", root.transform);
		monsterImage.AddComponent<UITexture>();
		monsterImage.AddComponent<combatScreen_monsterImage>();

		sceneCtl_combat combat = camera.AddComponent<sceneCtl_combat>();
		combat.monsterImage = monsterImage.GetComponent<UITexture>();

		// Every sub-label of the screen is its own; the ability labels sit in their panels, which the
		// mine hides through their parents, and the return button has its own container.
		GameObject enemyAbility = Engine.Placeholder("Grid", Engine.Placeholder("Panel_EnemyAbility", root.transform).transform);
		GameObject playerAbility = Engine.Placeholder("Grid", Engine.Placeholder("Frame", Engine.Placeholder("Panel_PlayerAbility", root.transform).transform).transform);
		foreach (System.Reflection.FieldInfo f in typeof(sceneCtl_combat).GetFields()) {
			if (f.FieldType != typeof(UISubLabel)) continue;
			Transform parent = f.Name.StartsWith("ability_enemy") ? enemyAbility.transform : f.Name.StartsWith("ability_player") ? playerAbility.transform : camera.transform;
			f.SetValue(combat, Engine.Placeholder(f.Name, parent).AddComponent<UISubLabel>());
		}
		combat.returnBtn = Engine.Placeholder("returnBtn", Engine.Placeholder("Panel_Return", root.transform).transform);

		// Six skill slots and six QTE buttons (button n answers symbol n).
		Engine.SetArray(combat, "skillButtons", 6);
		for (int i = 0; i < 6; i++) {
			combat.skillButtons[i].name = "Skill_" + (i + 1);
			combat.skillButtons[i].AddComponent<UIButton>();
			combat.skillButtons[i].AddComponent<pressSkillBtn>();
		}
		Engine.SetArray(combat, "qteButtons", 6);
		for (int i = 0; i < 6; i++) {
			combat.qteButtons[i].name = "QTE_" + (i + 1);
			combat.qteButtons[i].AddComponent<pressQTEBtn>().btnNum = i + 1;
		}
		Engine.SetArray(combat, "symbols", 10);
		Engine.SetArray(combat, "rankLabelArray", 4);
		foreach (GameObject g in combat.rankLabelArray) g.SetActive(false);

		// Three icon slots per buffer list; each icon reads the controller from the camera.
		string[] bufferSlots = { "playerBufferBtns", "playerDeBufferBtns", "enemyBufferBtns", "enemyDeBufferBtns" };
		foreach (string field in bufferSlots) {
			Engine.SetArray(combat, field, 3);
			GameObject[] slots = (GameObject[])typeof(sceneCtl_combat).GetField(field).GetValue(combat);
			for (int i = 0; i < slots.Length; i++) {
				slots[i].name = field.Replace("Btns", "_") + (i + 1);
				slots[i].AddComponent<UIButton>();
				slots[i].AddComponent<pressBufferBtn>().controller = camera.GetComponent<Camera>();
				slots[i].SetActive(false);
			}
		}

		combat.pauseBtn.gameObject.AddComponent<pressPauseBtn>();
		combat.monsterBreathImage.gameObject.AddComponent<combatScreen_monsterBreathImage>();
		combat.pauseLayer.gameObject.SetActive(false);
		combat.monsterSkillBtn.AddComponent<pressMonsterSkillBtn>().monImageCtl = monsterImage.GetComponent<combatScreen_monsterImage>();
		Engine.Placeholder("Btn_DescriptionClose", combat.skillDescriptionLayer.transform).AddComponent<pressSkillDescriptionClose>();
		combat.skillDescriptionLayer.SetActive(false);
		combat.raiseMessagePanel.AddComponent<combatScreen_RaisePanel>();
		combat.raiseMessagePanel.SetActive(false);

		combat.criticalIcon.gameObject.SetActive(false);
		combat.criticalEffectSprite.gameObject.SetActive(false);
		combat.blockSuccessShield.gameObject.SetActive(false);
		combat.returnBtn.SetActive(false);
		combat.lootTable.SetActive(false);
		combat.combatVictoryText.SetActive(false);
		combat.missionCompleteLabel.SetActive(false);
		combat.combatLosePlane.SetActive(false);
		// A lost adventure fight's continue offer: its yes and no (onClick wiring of pressContinueYesBtn / pressContinueNoBtn).
		combat.continueBtnContainer.transform.SetParent(combat.continueEffectPanel.transform, false);
		Engine.Placeholder("Btn_ContinueYes", combat.continueBtnContainer.transform).AddComponent<UIButton>();
		Engine.Placeholder("Btn_ContinueNo", combat.continueBtnContainer.transform).AddComponent<UIButton>();
		combat.continueEffectPanel.SetActive(false);
		AskIAPPrefab();

		// Arena fights: the round title (sceneCtl_arenaCombat); its animation's event calls combatStart.
		sceneCtl_arenaCombat arena = Engine.Placeholder("Panel_ArenaTitle", root.transform).AddComponent<sceneCtl_arenaCombat>();
		arena.label_combatStartMessage = Engine.Placeholder("label_combatStartMessage", arena.transform).AddComponent<UISubLabel>();
		arena.label_combatStartMessage.gameObject.SetActive(false);
		arena.roundLabelBG.SetActive(false);
	}
}
