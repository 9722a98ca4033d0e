using UnityEngine;

/// <summary>
/// Root of the world-story book (Prefabs/Panel_WorldStoryPrefabs): the five topic tabs over the
/// story list and its detail page. The book opens on the god stories.
/// </summary>
public class worldStoryPanel : MonoBehaviour {
    public GameObject[] storyTypeButtons;
    public ListView_WorldStory listView;
    private GameObject currentTypeBtn;

	// Use this for initialization
	void Start () {
        // The topic lists are filled once per opened book; setDisplayData needs them.
        listView.initStoryTypeArray();
        listView.setDisplayData(WorldStory.WorldStoryID.STORY_TYPE_GOD);
	}

    public void pressWSTypeButton(GameObject btn){
        // Pressing the already selected tab does nothing; otherwise the new one is selected and
        // the previous one deselected.
        if (btn == currentTypeBtn)
            return;

        btn_setting_worldStroyType typeButton = btn.GetComponent<btn_setting_worldStroyType>();
        typeButton.setSelected(true);

        if (currentTypeBtn != null) {
            typeButton = currentTypeBtn.GetComponent<btn_setting_worldStroyType>();
            typeButton.setSelected(false);
        }

        currentTypeBtn = btn;
    }
}
