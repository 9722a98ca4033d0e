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
	}
}
