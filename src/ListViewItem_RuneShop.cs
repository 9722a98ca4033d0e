using UnityEngine;

/// <summary>
/// One row of the rune shop list: the rune's icon and name; a tap shows its info and price.
/// </summary>
public class ListViewItem_RuneShop : MonoBehaviour {
  public ListView_RuneShop listView;

  public UITexture texture_runeIcon;

  public UILabel label_name;

  [HideInInspector]
  public Rune.RuneGameList itemRuneID;

  /// <summary>
  /// realIndex is 0, -1, -2 ... from setDisplayData and may be positive while scrolling, so it is
  /// mapped onto the stock modulo its Count.
  /// </summary>
  public void updateCellContent(int realIndex) {
    int count = listView.runeItemArray.Count;
    int index = ((-realIndex) % count + count) % count;

    itemRuneID = listView.runeItemArray[index];

    Rune rune = Rune.getBaseRune(itemRuneID);
    texture_runeIcon.mainTexture = (Texture2D)Resources.Load(GlobatData.getRuneImage(rune.ID), typeof(Texture2D));
    label_name.text = rune.name;
  }

  void OnClick() {
    listView.controlScript.updateDisplayInfo(itemRuneID);
  }
}
