using UnityEngine;

/// <summary>
/// One row of the world-story list: the title of a story the player has (else "???") and its NEW
/// mark; a tap on an owned story opens its page.
/// </summary>
public class ListViewItem_WorldStory : MonoBehaviour {
  public ListView_WorldStory listView;

  public settingScreen_WorldStoryDetail storyDetail;

  public UILabel label_title;

  public GameObject newMark;

  [HideInInspector]
  public WorldStory.WorldStoryID itemRuneID;

  private int itemIndex;

  /// <summary>
  /// realIndex is 0, -1, -2 ... from setDisplayData and may be positive while scrolling, so it is
  /// mapped onto the topic list modulo its Count.
  /// </summary>
  public void updateCellContent(int realIndex) {
    int count = listView.runeItemArray.Count;
    itemIndex = ((-realIndex) % count + count) % count;

    itemRuneID = listView.runeItemArray[itemIndex];
    updateCellContentCurrent();
  }

  /// <summary>
  /// Redraws the row's story, e.g. after its page cleared the NEW mark.
  /// </summary>
  public void updateCellContentCurrent() {
    // Rows hidden for short lists hold no story.
    if (!gameObject.activeSelf) {
      return;
    }
    if (GlobatData.checkHaveStory(itemRuneID)) {
      label_title.text = WorldStory.getWorldStoryByID(itemRuneID).title;
    }
    else {
      label_title.text = "???";
    }
    newMark.SetActive(GlobatData.checkNewWorldStory(itemRuneID));
  }

  void OnClick() {
    if (GlobatData.checkHaveStory(itemRuneID)) {
      storyDetail.setWorldStoryDetail(itemIndex);
    }
  }
}
