// Adventure: the run (sceneCtl_dungeonExplore) with the scrolling background, compass and cursor, and what the run opens:
// the event window (hidden until an event), the rat hunt and the story page (both off until an event starts them), the
// dungeon chest (Prefabs/Panel_chest) and the map shard panel (Prefabs/Panel_MapShard, a placeholder).
using UnityEngine;

public static partial class SceneTable
{
	static partial void Adventure(GameObject camera, GameObject root)
	{
		sceneCtl_dungeonExplore ctl = camera.AddComponent<sceneCtl_dungeonExplore>();
		Button<dungeonExplore_backgroundScroll>(root, "Background_Scroll");
		Button<dungeonExplore_compass>(root, "Compass");
		Button<dungeonExplore_floatingCursor>(root, "Sprite_FloatingCursor");

		// The event window with its yes/no, four option buttons and the close button; faded out until the run opens it.
		eventOptionPanel ev = Button<eventOptionPanel>(root, "Panel_Event");
		TweenAlpha fade = ev.gameObject.AddComponent<TweenAlpha>();
		fade.from = 0f;
		fade.to = 1f;
		fade.enabled = false;
		ctl.eventWindow = ev;
		string[] names = { "Btn_Yes", "Btn_No", "Btn_Option1", "Btn_Option2", "Btn_Option3", "Btn_Option4" };
		eventOptionBtn[] btns = new eventOptionBtn[names.Length];
		for (int i = 0; i < names.Length; i++) {
			btns[i] = Engine.Placeholder(names[i], ev.transform).AddComponent<eventOptionBtn>();
			btns[i].btnNumber = i;
			btns[i].gameObject.SetActive(false);
		}
		ev.btn_yes = btns[0];
		ev.btn_no = btns[1];
		ev.btn_option01 = btns[2];
		ev.btn_option02 = btns[3];
		ev.btn_option03 = btns[4];
		ev.btn_option04 = btns[5];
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
		ctl.ratHuntPanel = rats;
		rats.gameObject.SetActive(false);

		// The story page with its close, which goes on with the run as the event window's close does.
		dungeonExplore_worldStory story = Button<dungeonExplore_worldStory>(root, "Panel_WorldStory");
		Engine.Placeholder("Btn_StoryClose", story.transform).AddComponent<btn_DE_eventClose>();
		ctl.worldStoryPanel = story;
		story.gameObject.SetActive(false);

		ChestPrefab();
	}
}
