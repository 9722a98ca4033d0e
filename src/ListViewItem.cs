using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One row of the character summary's rune list: icon, name and level of a rune the player owns.
/// A tap selects the rune for the slot being edited.
/// </summary>
public class ListViewItem : MonoBehaviour {

	public ListView listView;
	public sceneCtl_characterSum controlScript;
	public UITexture itemBg;
	public UITexture texture_runeIcon;
	public UILabel label_runeName;
	public UILabel label_runeLv;
	public GameObject inUsedMark;

	[HideInInspector]
	public Rune.RuneGameList itemRuneID;

	/// <summary>
	/// realIndex counts down from 0 (0, -1, -2 ...) and picks the entry -realIndex, wrapping
	/// around the list either way.
	/// </summary>
	public void updateCellContent(int realIndex) {
		List<Rune.RuneGameList> runes = listView.runeItemArray;
		if(runes.Count == 0)
			return;
		int index = (-realIndex) % runes.Count;
		if(index < 0)
			index += runes.Count;
		itemRuneID = runes[index];
		updateCellContentCurrent();
	}

	/// <summary>
	/// Redraws the row: grey with the in-use mark when another slot holds the rune, highlighted
	/// when it is the selected rune.
	/// </summary>
	public void updateCellContentCurrent() {
		Rune rune = Rune.getPlayerRune(itemRuneID);
		texture_runeIcon.mainTexture = (Texture2D)Resources.Load(GlobatData.getRuneImage(itemRuneID), typeof(Texture2D));
		label_runeName.text = rune.name;
		label_runeLv.text = Localization.Get("Info_Lv") + rune.LV.ToString();

		bool inUse = listView.checkInUsedRune(itemRuneID);
		inUsedMark.SetActive(inUse);
		if(inUse)
			setCompomentColor(Color.gray, Color.black);
		else if(itemRuneID == controlScript.selectedRune)
			setCompomentColor(new Color(1.0f, 0.85f, 0.3f, 1.0f), Color.black);
		else
			setCompomentColor(Color.white, Color.black);
	}

	public void setCompomentColor(Color bgColor, Color labelColor) {
		itemBg.color = bgColor;
		label_runeName.color = labelColor;
		label_runeLv.color = labelColor;
	}

	void OnClick() {
		// A locked list or a rune already in another slot can't be picked.
		if(listView.getListViewLock() || listView.checkInUsedRune(itemRuneID))
			return;
		controlScript.selectedRune = itemRuneID;
		listView.refreshItem();
	}
}
