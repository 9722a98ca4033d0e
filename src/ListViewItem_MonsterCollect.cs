using UnityEngine;

/// <summary>
/// One row of the monster collection: the name of a collected monster (else "???") and its NEW
/// mark; a tap on a collected monster opens its page.
/// </summary>
public class ListViewItem_MonsterCollect : MonoBehaviour {
  public ListView_MonsterCollect listView;

  public UILabel label_name;

  public GameObject newMark;

  [HideInInspector]
  public Monster.MonsterList itemMonsterID;

  private int itemIndex;

  /// <summary>
  /// realIndex is 0, -1, -2 ... from setDisplayData and may be positive while scrolling, so it is
  /// mapped onto the list modulo its Count.
  /// </summary>
  public void updateCellContent(int realIndex) {
    int count = listView.runeItemArray.Count;
    itemIndex = ((-realIndex) % count + count) % count;

    itemMonsterID = listView.runeItemArray[itemIndex];
    updateCellContentCurrent();
  }

  /// <summary>
  /// Redraws the row's monster, e.g. after its page cleared the NEW mark.
  /// </summary>
  public void updateCellContentCurrent() {
    // Rows hidden for short lists hold no monster.
    if (!gameObject.activeSelf) {
      return;
    }
    if (GlobatData.checkHaveMonsterCollect(itemMonsterID)) {
      label_name.text = Monster.getMonsterByID(itemMonsterID, false).name;
    }
    else {
      label_name.text = "???";
    }
    newMark.SetActive(GlobatData.checkNewMonsterCollect(itemMonsterID));
  }

  void OnClick() {
    if (GlobatData.checkHaveMonsterCollect(itemMonsterID)) {
      listView.controlScript.setMondterDetail(itemIndex);
    }
  }
}
