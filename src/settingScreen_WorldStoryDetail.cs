/*
 * Shows one world-story entry the player has and lets them browse through the entries.
 * listView.runeItemArray holds story IDs, and currentIdx points into it. nextStory and preStory
 * wrap around, skipping stories the player lacks, before calling setWorldStoryDetail. That method
 * shows either a map with one highlighted area marker or a plain text view.
 */
using UnityEngine;

public class settingScreen_WorldStoryDetail : MonoBehaviour
{
    public ListView_WorldStory listView;
    public int currentIdx;

    public UISubLabel label_story_title;
    public UISubLabel label_story_content;

    public UILabel label_area_description;
    public GameObject textBackground;
    public GameObject mapBackground;
    public GameObject[] mapNote;
    public GameObject particleEffect;

	// Use this for initialization
	void Start () {
	}

    public void nextStory(){
        WorldStory ws;
        do
        {
            // With 10 entries, index 9 steps to 10 and becomes 0. Stepping continues until
            // checkHaveStory passes.
            currentIdx++;
            if (currentIdx == listView.runeItemArray.Count)
            {
                //	回到列表第一個劇情
                currentIdx = 0;
            }
            ws = WorldStory.getWorldStoryByID(listView.runeItemArray[currentIdx]);

        } while (!GlobatData.checkHaveStory(ws.ID));
        setWorldStoryDetail(currentIdx);
    }

    public void preStory()
    {
        WorldStory ws;
        do
        {
            // Stepping below 0 wraps to the last entry.
            currentIdx--;
            if (currentIdx < 0)
            {
                //	回到列表最後一個劇情
                currentIdx = listView.runeItemArray.Count - 1;
            }
            ws = WorldStory.getWorldStoryByID(listView.runeItemArray[currentIdx]);

        } while (!GlobatData.checkHaveStory(ws.ID));
        setWorldStoryDetail(currentIdx);
    }

    public void setWorldStoryDetail(int currentArrayIdx)
    {
        Debug.Log("setWorldStoryDetail");
        currentIdx = currentArrayIdx;
        WorldStory ws = WorldStory.getWorldStoryByID(listView.runeItemArray[currentIdx]);
        //	NEW 移除
        GlobatData.removeNewWorldStory(listView.runeItemArray[currentIdx]);
        particleEffect.SetActive(true);
        // IDs 1001 to 1083 are map entries, and ID minus 1000 picks the marker: 1005 gives n 5 and
        // mapNote[4], so mapNote needs at least 83 entries.
        if ((int)ws.ID > 1000 && (int)ws.ID < 1084)
        {
            textBackground.SetActive(false);
            mapBackground.SetActive(true);
            label_area_description.text = "<" + ws.title + ">" + "\n" +ws.content;
            GameObject currentMapIcon = enableMapNote((int)ws.ID - 1000);
            currentMapIcon.SetActive(true);
            // From 1049 on, the marker carries a settingScreen_ForceIcon whose label shows the
            // title. The five listed entries also get the WS_FORCE_UNKNOWN text appended.
            if((int)ws.ID >= 1049){
                if(ws.ID == WorldStory.WorldStoryID.WS_FORCE_002 || ws.ID == WorldStory.WorldStoryID.WS_FORCE_027 ||
                    ws.ID == WorldStory.WorldStoryID.WS_FORCE_028 || ws.ID == WorldStory.WorldStoryID.WS_FORCE_030 ||
                    ws.ID == WorldStory.WorldStoryID.WS_FORCE_031
                    ){
                    currentMapIcon.GetComponent<settingScreen_ForceIcon>().iconLabel.setTextContent(ws.title + Localization.Get("WS_FORCE_UNKNOWN"));
                }
                else{
                    currentMapIcon.GetComponent<settingScreen_ForceIcon>().iconLabel.setTextContent(ws.title);
                }
            }

        }
        else
        {
            // Any other ID uses the text panel and hides the map.
            label_story_title.setTextContent(ws.title);
            label_story_content.setTextContent(ws.content);
            textBackground.SetActive(true);
            mapBackground.SetActive(false);
        }
    }

    public void closeWorldStoryDetail(){
        // Turns off the particle effect that setWorldStoryDetail switched on.
        particleEffect.SetActive(false);
        listView.refreshItem();
    }

    private GameObject enableMapNote(int n){
        Debug.Log("enableMapNote " + n);
        // Every marker is hidden, so only the one the caller activates stays visible.
        foreach (GameObject go in mapNote)
        {
            go.SetActive(false);
        }

        return mapNote[n - 1];
    }
}
