using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Recycled-row list of the runes on sale in one group. The stock comes from
/// StoreList.getRuneTypeArray, so StoreList.initRuneTypeArray must run first.
/// </summary>
public class ListView_RuneShop : MonoBehaviour {
  public GameObject[] listItem;

  public UIWrapContent wrapContent;

  public sceneCtl_RuneShop controlScript;

  private int maxItemIndexValue;

  private int minItemIndexValue;

  [HideInInspector]
  public List<Rune.RuneGameList> runeItemArray;

  public Rune.RuneGameList listType;

  private void Start() {
    wrapContent.onInitializeItem = OnInitializeItem;
  }

  /// <summary>
  /// NGUI wrap-content callback; keeps the [minItemIndexValue, maxItemIndexValue] window as
  /// ListView_WorldStory does.
  /// </summary>
  void OnInitializeItem(GameObject go, int wrapIndex, int realIndex) {
    // Rows hidden for short lists must not be filled.
    if (!go.activeInHierarchy) {
      return;
    }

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

    ListViewItem_RuneShop item = listItem[wrapIndex].GetComponent<ListViewItem_RuneShop>();
    item.updateCellContent(realIndex);
  }

  /// <summary>
  /// Shows the stock of one group and selects its type button. Heal and recovery share a list.
  /// </summary>
  public void setDisplayData(Rune.RuneGameList showType) {
    UIScrollView listSV = this.GetComponent<UIScrollView>();

    listSV.onDragFinished = OnDragFinished;

    listType = showType;

    foreach (GameObject typeButton in controlScript.runeTypeButtons) {
      btn_sl_runeShopType typeScript = typeButton.GetComponent<btn_sl_runeShopType>();

      if (typeScript.runeType == listType) {
        controlScript.pressTypeButton(typeButton);
      }
    }

    runeItemArray = StoreList.getRuneTypeArray(listType);

    // Only the first Count rows stay active; owned runes were left out of the stock, so a group
    // may show no row at all.
    for (int i = 0; i < listItem.Length; i++) {
      if (i > (runeItemArray.Count - 1)) {
        listItem[i].SetActive(false);
      }
      else {
        listItem[i].SetActive(true);
      }
    }

    // Lists shorter than 4 entries are held inside the panel and spring back to y = 0.
    if (runeItemArray.Count < 4) {
      transform.GetComponent<UIScrollView>().restrictWithinPanel = true;
    }
    else {
      transform.GetComponent<UIScrollView>().restrictWithinPanel = false;
    }

    transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);

    // Rows are laid out top-down from one row above the origin; itemCount counts 0, -1, -2 and
    // its negation indexes the stock, wrapping to 0 after the last rune.
    var itemCount = 0;
    var itemPos = 1;

    foreach (GameObject item in listItem) {
      if (item.activeInHierarchy == false)
        break;

      minItemIndexValue = itemCount;

      item.transform.localPosition = new Vector3(item.transform.localPosition.x,
                                                 item.transform.GetComponent<UIWidget>().height * itemPos,
                                                 item.transform.localPosition.z);
      itemPos--;
      item.GetComponent<ListViewItem_RuneShop>().updateCellContent(itemCount);

      itemCount--;

      if (Mathf.Abs(itemCount) >= runeItemArray.Count)
        itemCount = 0;
    }

    maxItemIndexValue = 0;
  }

  /// <summary>
  /// Only restricted, short lists are sprung back; longer lists stay where dragged.
  /// </summary>
  private void OnDragFinished() {
    if (transform.GetComponent<UIScrollView>().restrictWithinPanel) {
      transform.GetComponent<SpringPanel>().target = new Vector3(transform.localPosition.x, 0, 0);
      transform.GetComponent<SpringPanel>().enabled = true;
    }
  }
}
