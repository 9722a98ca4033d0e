// Adventure: the scrolling background, compass and cursor, an event window on display, the rat hunt, a dungeon chest
// and the story page. The explore controller that would open these panels is not in src.
using UnityEngine;

public static partial class SceneTable
{
	static partial void Adventure(GameObject camera, GameObject root)
	{
		sceneCtl_dungeonExplore ctl = camera.AddComponent<sceneCtl_dungeonExplore>();
		Button<dungeonExplore_backgroundScroll>(root, "Background_Scroll");
		Button<dungeonExplore_compass>(root, "Compass");
		Button<dungeonExplore_floatingCursor>(root, "Sprite_FloatingCursor");

		// The event window with its yes/no, four option buttons and the close button; shown (faded in).
		eventOptionPanel ev = Button<eventOptionPanel>(root, "Panel_Event");
		TweenAlpha fade = ev.gameObject.AddComponent<TweenAlpha>();
		fade.from = 0f;
		fade.to = 1f;
		ctl.eventWindow = ev;
		string[] names = { "Btn_Yes", "Btn_No", "Btn_Option1", "Btn_Option2", "Btn_Option3", "Btn_Option4" };
		eventOptionBtn[] btns = new eventOptionBtn[names.Length];
		for (int i = 0; i < names.Length; i++) {
			btns[i] = Engine.Placeholder(names[i], ev.transform).AddComponent<eventOptionBtn>();
			btns[i].btnNumber = i;
		}
		ev.btn_yes = btns[0];
		ev.btn_no = btns[1];
		ev.btn_option01 = btns[2];
		ev.btn_option02 = btns[3];
		ev.btn_option03 = btns[4];
		ev.btn_option04 = btns[5];
		// as the explore controller leaves an event on display: its leave option closes the window; options without a
		// choice stay hidden
		ev.btn_no.cbFunctionList.Add(ctl.closeEventDisplay);
		foreach (eventOptionBtn b in btns) b.gameObject.SetActive(b == ev.btn_no);
		Engine.Placeholder("Btn_EventClose", ev.transform).AddComponent<btn_DE_eventClose>();

		// The rat hunt: four start points; the rat prefabs score 1 (rat01) or 2 (rat02, the fast one) and end
		// their run through their move tween.
		dungeonExplore_ratHuntPanel rats = Button<dungeonExplore_ratHuntPanel>(root, "Panel_RatHunt");
		Engine.SetArray(rats, "ratStartPoint", 4);
		for (int i = 0; i < 4; i++)
			rats.ratStartPoint[i].transform.localPosition = new Vector3(i % 2 == 0 ? -400 : 400, i < 2 ? 200 : -200, 0);
		for (int i = 1; i <= 2; i++) {
			GameObject rat = (GameObject)Resources.Load("Screen_DungeonExplore/effect/rathunt_rat0" + i);
			if (rat.GetComponents<dungeonExplore_ratHuntObject>().Length > 0) continue;
			dungeonExplore_ratHuntObject r = rat.AddComponent<dungeonExplore_ratHuntObject>();
			r.meatNumber = i;
			rat.AddComponent<TweenPosition>().onFinished.Add(new EventDelegate(r, "moveEnd"));
		}

		// A dungeon chest (not the lucky one) as the explore controller opens it: panel > container > chest button, and
		// the tap-to-continue layer; the result panel starts hidden.
		chestPanel chest = Button<chestPanel>(root, "Panel_Chest");
		chest.isLuckyChest = false;
		btn_chest_press press = Engine.Placeholder("btn_chest_press", Engine.Placeholder("Widget_Chest", chest.transform).transform).AddComponent<btn_chest_press>();
		press.chestPanel = chest.gameObject;
		press.tapLayer = Engine.Placeholder("tapLayer", chest.transform).AddComponent<tapToContinue>();
		press.tapLayer.gameObject.SetActive(false);
		press.resourcePanel.SetActive(false);

		Button<dungeonExplore_worldStory>(root, "Panel_WorldStory");
	}
}
