/*
 * Fills a list with every monster id strictly between two enum bounds and shows it through a fixed
 * pool of recycled rows driven by an NGUI wrap-content. Start hooks the wrap callback and then
 * calls setDisplayData, which activates one row per entry, stacks the rows and gives each an index
 * counting down from 0. OnInitializeItem then shifts a min/max index window as rows are reused.
 * Rows read runeItemArray, so it must be filled before any row updates.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Recycled-row list of the monster collection (Prefabs/Panel_MonsterCollectPrefabs): every
/// monster between MONSTER_COLLECT_START and MONSTER_COLLECT_END, collected or not.
/// </summary>
public class ListView_MonsterCollect : MonoBehaviour {
  public GameObject[] listItem;

  public UIWrapContent wrapContent;

  public settingScreen_MonsterCollectDetail controlScript;

  private int maxItemIndexValue;

  private int minItemIndexValue;

  [HideInInspector]
  public List<Monster.MonsterList> runeItemArray = new List<Monster.MonsterList>();

  private void Start() {
    wrapContent.onInitializeItem = OnInitializeItem;
    setDisplayData();
  }

  /// <summary>
  /// NGUI wrap-content callback; keeps the [minItemIndexValue, maxItemIndexValue] window as
  /// ListView_WorldStory does.
  /// </summary>
  void OnInitializeItem(GameObject go, int wrapIndex, int realIndex) {
    if (!go.activeInHierarchy) {
      return;
    }

    // When realIndex reaches or passes the top of the window, it is clamped to one past
    // maxItemIndexValue and the window moves up by one; e.g. with max 0 and realIndex 3, the row
    // gets 1 and max becomes 1.
    if (realIndex >= maxItemIndexValue) {
      if ((realIndex > maxItemIndexValue + 1) || (realIndex == maxItemIndexValue))
        realIndex = (maxItemIndexValue + 1);

      maxItemIndexValue++;
      minItemIndexValue++;
    }
    else if (realIndex <= minItemIndexValue) {
      // Mirrors the case above; e.g. with min -4 and realIndex -4, the row gets -5 and both bounds
      // drop by one.
      if ((realIndex < minItemIndexValue - 1) || (realIndex == minItemIndexValue))
        realIndex = (minItemIndexValue - 1);

      maxItemIndexValue--;
      minItemIndexValue--;
    }

    ListViewItem_MonsterCollect item = listItem[wrapIndex].GetComponent<ListViewItem_MonsterCollect>();
    item.updateCellContent(realIndex);
  }

  public void setDisplayData() {
    UIScrollView listSV = this.GetComponent<UIScrollView>();

    listSV.onDragFinished = OnDragFinished;

    // Clearing first keeps a repeated call from appending the monsters twice.
    runeItemArray.Clear();
    for (int i = (int)Monster.MonsterList.MONSTER_COLLECT_START + 1; i < (int)Monster.MonsterList.MONSTER_COLLECT_END; i++) {
      runeItemArray.Add((Monster.MonsterList)i);
    }

    // Only the first Count rows stay active.
    for (int i = 0; i < listItem.Length; i++) {
      listItem[i].SetActive(i < runeItemArray.Count);
    }

    // A list under four entries is held inside the panel, and OnDragFinished springs it back to y
    // 0.
    transform.GetComponent<UIScrollView>().restrictWithinPanel = (runeItemArray.Count < 4);

    transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);

    // Rows are laid out top-down from one row above the origin; itemCount counts 0, -1, -2 and
    // its negation indexes the list, wrapping to 0 after the last monster.
    var itemCount = 0;
    var itemPos = 1;

    foreach (GameObject item in listItem) {
      if (item.activeInHierarchy == false)
        break;

      // With 5 rows and 10 monsters, min ends at -4, the last active row's index.
      minItemIndexValue = itemCount;

      item.transform.localPosition = new Vector3(item.transform.localPosition.x,
                                                 item.transform.GetComponent<UIWidget>().height * itemPos,
                                                 item.transform.localPosition.z);
      itemPos--;
      item.GetComponent<ListViewItem_MonsterCollect>().updateCellContent(itemCount);

      itemCount--;

      if (Mathf.Abs(itemCount) >= runeItemArray.Count)
        itemCount = 0;
    }

    // The top row holds index 0, so the window's upper bound starts there.
    maxItemIndexValue = 0;
  }

  private void OnDragFinished() {
    if (transform.GetComponent<UIScrollView>().restrictWithinPanel) {
      transform.GetComponent<SpringPanel>().target = new Vector3(transform.localPosition.x, 0, 0);
      transform.GetComponent<SpringPanel>().enabled = true;
    }
  }

  /// <summary>
  /// Rows keep their monster, and hidden rows return early in updateCellContentCurrent.
  /// </summary>
  public void refreshItem() {
    foreach (GameObject item in listItem) {
      item.GetComponent<ListViewItem_MonsterCollect>().updateCellContentCurrent();
    }
  }
}
