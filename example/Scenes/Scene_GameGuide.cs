// Scene_GameGuide: the first-play guide (take or skip the guided fight) and, on the return visit, the stage hint.
using UnityEngine;

public static partial class SceneTable
{
	static partial void Scene_GameGuide(GameObject camera, GameObject root)
	{
		sceneCtl_gameGuide ctl = camera.AddComponent<sceneCtl_gameGuide>();
		ctl.panel_select.enabled = false;
		ctl.panel_select.from = 0;
		ctl.panel_clickStageHint.enabled = false;
		ctl.panel_clickStageHint.from = 0;
		ctl.monsterPlane.enabled = false;
		ctl.monsterImage.SetActive(false);
		ctl.monsterName.SetActive(false);
		ctl.label_message.transform.SetParent(ctl.object_message.transform, false);
		ctl.label_select.transform.SetParent(ctl.panel_select.transform, false);

		// the choice's buttons ("Do" runs startGide, "Don't" skipGuide), each with its label
		ctl.label_yes_btn = Engine.Placeholder("Label", Engine.Placeholder("Btn_Do", ctl.panel_select.transform).transform).AddComponent<UISubLabel>();
		ctl.label_no_btn = Engine.Placeholder("Label", Engine.Placeholder("Btn_Dont", ctl.panel_select.transform).transform).AddComponent<UISubLabel>();

		// return visit: a first tap shows the stage button, which (or a second tap) leads to the main menu
		stageSelectLayer layer = ctl.panel_clickStageHint.gameObject.AddComponent<stageSelectLayer>();
		layer.btn_stage.enabled = false;
		layer.btn_stage.gameObject.AddComponent<gameGuide_stageBtn>();
	}
}
