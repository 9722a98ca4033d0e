/*
 * Drives an NGUI wrap-around list of world story entries for one story category.
 * initStoryTypeArray fills five ID lists by numeric range and must run before setDisplayData.
 * setDisplayData picks the category's list, highlights its type button, shows one pool item per
 * entry, lays the items out and seeds each with an ID. UIWrapContent then calls OnInitializeItem
 * when it recycles an item. That method keeps a sliding index window moving one step at a time and
 * asks the item to redraw.
 */
using UnityEngine;
using System.Collections.Generic;

public class ListView_WorldStory : MonoBehaviour {
  public GameObject[] listItem;

  public UIWrapContent wrapContent;

  public worldStoryPanel controlScript;

  /// <summary>
  /// Upper and lower ends of the real-index window currently shown; setDisplayData resets them and
  /// OnInitializeItem shifts both together.
  /// </summary>
  private int maxItemIndexValue;

  private int minItemIndexValue;

  [HideInInspector]
  public List<WorldStory.WorldStoryID> runeItemArray;

  public WorldStory.WorldStoryID listType;

  List<WorldStory.WorldStoryID> wsTypeGod = new List<WorldStory.WorldStoryID>();
  List<WorldStory.WorldStoryID> wsTypeGeography = new List<WorldStory.WorldStoryID>();
  List<WorldStory.WorldStoryID> wsTypeRace = new List<WorldStory.WorldStoryID>();
  List<WorldStory.WorldStoryID> wsTypeLegend = new List<WorldStory.WorldStoryID>();
  List<WorldStory.WorldStoryID> wsTypeLiterature = new List<WorldStory.WorldStoryID>();

  private void Start() {
    // Hooks the wrap callback once; setDisplayData only sets the drag-finished handler.
    wrapContent.onInitializeItem = OnInitializeItem;
  }

  void OnInitializeItem(GameObject go, int wrapIndex, int realIndex) {
    // Hidden pool items, used when a category has fewer entries than items, are never redrawn.
    if (!go.activeInHierarchy) {
      return;
    }

    // Clamps jumps so the window advances by exactly one. With max at 0, a realIndex of 0 or 3 is
    // treated as 1, and then max and min both move up by one; the lower branch mirrors this
    // downward.
    if (realIndex >= maxItemIndexValue) {
      if ((realIndex > maxItemIndexValue + 1) || (realIndex == maxItemIndexValue))
        realIndex = (maxItemIndexValue + 1);

      maxItemIndexValue++;
      minItemIndexValue++;
    }
    else if (realIndex <= minItemIndexValue) {
      if ((realIndex < minItemIndexValue - 1) || (realIndex == minItemIndexValue))
        realIndex = (minItemIndexValue - 1);

      maxItemIndexValue--;
      minItemIndexValue--;
    }

    ListViewItem_WorldStory item = listItem[wrapIndex].GetComponent<ListViewItem_WorldStory>();
    item.updateCellContent(realIndex);
  }

  public void setDisplayData(WorldStory.WorldStoryID showType) {
    UIScrollView listSV = this.GetComponent<UIScrollView>();

    listSV.onDragFinished = OnDragFinished;

    listType = showType;

    foreach (GameObject typeButton in controlScript.storyTypeButtons) {
      btn_setting_worldStroyType typeScript = typeButton.GetComponent<btn_setting_worldStroyType>();

      if (typeScript.storyType == listType) {
        controlScript.pressWSTypeButton(typeButton);
      }
    }

    runeItemArray = getStoryTypeArray(listType);


    // Item i is shown only if entry i exists, so a category with 2 entries shows the first two
    // pool items.
    for (int i = 0; i < listItem.Length; i++) {
      if (i > (runeItemArray.Count - 1)) {
        listItem[i].SetActive(false);
      }
      else {
        listItem[i].SetActive(true);
      }
    }

    // With fewer than 4 entries the list stays restricted to the panel, and OnDragFinished then
    // springs it back to y 0.
    if (runeItemArray.Count < 4) {
      transform.GetComponent<UIScrollView>().restrictWithinPanel = true;
    }
    else {
      transform.GetComponent<UIScrollView>().restrictWithinPanel = false;
    }

    // Resets the scroll offset so the layout below starts from the top.
    transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);

    var itemCount = 0;
    var itemPos = 1;

    foreach (GameObject item in listItem) {
      // Stops at the first hidden item; items are activated in order, so the rest are hidden too.
      if (item.activeInHierarchy == false)
        break;

      // Ends holding the last index used. For five items that is -4, with maxItemIndexValue set to
      // 0 after the loop.
      minItemIndexValue = itemCount;

      // Items stack downward by their widget height, starting one height above zero: y is height,
      // then 0, then -height, and so on.
      item.transform.localPosition = new Vector3(item.transform.localPosition.x,
                                                 item.transform.GetComponent<UIWidget>().height * itemPos,
                                                 item.transform.localPosition.z);
      itemPos--;
      var storyItem = item.GetComponent<ListViewItem_WorldStory>();

      // itemCount runs 0, -1, -2, so negating it reads entries 0, 1, 2 in order; it wraps back to
      // 0 once its magnitude reaches the entry count.
      storyItem.itemRuneID = runeItemArray[itemCount * -1];

      storyItem.updateCellContent(itemCount);

      itemCount--;

      if (Mathf.Abs(itemCount) >= runeItemArray.Count)
        itemCount = 0;
    }

    maxItemIndexValue = 0;
  }

  private void OnDragFinished() {
    if (transform.GetComponent<UIScrollView>().restrictWithinPanel) {
      transform.GetComponent<SpringPanel>().target = new Vector3(transform.localPosition.x, 0, 0);
      transform.GetComponent<SpringPanel>().enabled = true;
    }
  }

  public void refreshItem() {
    foreach (GameObject item in listItem) {
      item.GetComponent<ListViewItem_WorldStory>().updateCellContentCurrent();
    }
  }

  /// <summary>
  /// Appends 25 god, 83 geography, 9 race, 13 legend and 50 literature IDs, each list taken from a
  /// contiguous numeric range.
  /// </summary>
  public void initStoryTypeArray() {
    //God Type
    for (int i = 1; i < 26; i++) {
      wsTypeGod.Add((WorldStory.WorldStoryID)i);
    }

    //Geography
    for (int i = 1001; i < 1084; i++) {
      wsTypeGeography.Add((WorldStory.WorldStoryID)i);
    }

    //Race
    for (int i = 2001; i < 2010; i++) {
      wsTypeRace.Add((WorldStory.WorldStoryID)i);
    }

    //Legend
    for (int i = 3001; i < 3014; i++) {
      wsTypeLegend.Add((WorldStory.WorldStoryID)i);
    }

    //Literature
    for (int i = 4001; i < 4051; i++) {
      wsTypeLiterature.Add((WorldStory.WorldStoryID)i);
    }
  }

  List<WorldStory.WorldStoryID> getStoryTypeArray(WorldStory.WorldStoryID type) {
    switch (type) {
    case WorldStory.WorldStoryID.STORY_TYPE_GOD:
      return wsTypeGod;
    case WorldStory.WorldStoryID.STORY_TYPE_GEOGRAPHY:
      return wsTypeGeography;
    case WorldStory.WorldStoryID.STORY_TYPE_RACE:
      return wsTypeRace;
    case WorldStory.WorldStoryID.STORY_TYPE_LEGEND:
      return wsTypeLegend;
    // The travel type is served by the literature list.
    case WorldStory.WorldStoryID.STORY_TYPE_TRAVEL:
      return wsTypeLiterature;
    default:
      Debug.LogError("Invalid story type: " + type);
      return null;
    }
  }
}
