using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Recycled-row list of the player's runes by group, on the character summary. Runes equipped in
/// the other slots are marked in use; while locked, the type buttons and the rows ignore taps.
/// </summary>
public class ListView : MonoBehaviour {
	public GameObject[] listItem;

	public UIWrapContent wrapContent;

	public sceneCtl_characterSum controlScript;

	private int maxItemIndexValue;

	private int minItemIndexValue;

	[HideInInspector]
	public List<Rune.RuneGameList> runeItemArray = new List<Rune.RuneGameList>();

	public Rune.RuneGameList listType;

	List<Rune.RuneGameList> inUsedRuneArray = new List<Rune.RuneGameList>();

	// Locked until a skill slot is picked.
	bool listViewLock = true;

	private void Start() {
		wrapContent.onInitializeItem = OnInitializeItem;
	}

	/// <summary>
	/// NGUI wrap-content callback; the index window shifts as in ListView_WorldStory.
	/// </summary>
	void OnInitializeItem(GameObject go, int wrapIndex, int realIndex) {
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

		ListViewItem item = listItem[wrapIndex].GetComponent<ListViewItem>();
		item.updateCellContent(realIndex);
	}

	public void setDisplayData(Rune.RuneGameList showType) {
		UIScrollView listSV = this.GetComponent<UIScrollView>();

		listSV.onDragFinished = OnDragFinished;

		listType = showType;

		// The button of the shown group is marked, the others unmarked.
		foreach (GameObject typeButton in controlScript.runeTypeButtons) {
			playerSum_btnRuneType typeScript = typeButton.GetComponent<playerSum_btnRuneType>();
			typeScript.setSelected(typeScript.type == listType);
		}

		runeItemArray = getRuneTypeArray(listType);

		// Only the first Count rows stay active.
		for (int i = 0; i < listItem.Length; i++) {
			listItem[i].SetActive(i < runeItemArray.Count);
		}

		if (runeItemArray.Count < 4) {
			transform.GetComponent<UIScrollView>().restrictWithinPanel = true;
		}
		else {
			transform.GetComponent<UIScrollView>().restrictWithinPanel = false;
		}

		transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);

		// Rows are laid out top-down and filled with entries 0, 1, 2 ... (itemCount 0, -1, -2 ...),
		// wrapping to the first entry after the last.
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
			item.GetComponent<ListViewItem>().updateCellContent(itemCount);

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
			if (item.activeSelf)
				item.GetComponent<ListViewItem>().updateCellContentCurrent();
		}
	}

	public void clearInUsedRune() {
		inUsedRuneArray.Clear();
	}

	public void addInUsedRune(Rune.RuneGameList rune) {
		inUsedRuneArray.Add(rune);
	}

	public bool checkInUsedRune(Rune.RuneGameList rune) {
		return inUsedRuneArray.Contains(rune);
	}

	public void setListViewLock(bool isLock) {
		listViewLock = isLock;
	}

	public bool getListViewLock() {
		return listViewLock;
	}

	/// <summary>
	/// The player's runes of a group, read from the save DB that holds it (heal and recovery share
	/// one); RUNE_GEM_NONE gives every group in turn.
	/// </summary>
	List<Rune.RuneGameList> getRuneTypeArray(Rune.RuneGameList type) {
		List<Rune.RuneGameList> runes = new List<Rune.RuneGameList>();
		if (type == Rune.RuneGameList.RUNE_GEM_NONE) {
			runes.AddRange(GlobatData.getRuneArray(Rune.RuneGameList.RUNE_GROUP_1_ATTACK));
			runes.AddRange(GlobatData.getRuneArray(Rune.RuneGameList.RUNE_GROUP_3_RECOVERY));
			runes.AddRange(GlobatData.getRuneArray(Rune.RuneGameList.RUNE_GROUP_4_BUFFER));
			runes.AddRange(GlobatData.getRuneArray(Rune.RuneGameList.RUNE_GROUP_5_DEBUFFER));
		}
		else {
			runes.AddRange(GlobatData.getRuneArray(type));
		}
		return runes;
	}
}
