/*
 * Turns the linked dungeonListView to its next or previous page on click, depending on isNextBtn.
 */
using UnityEngine;

public class ds_brn_arrow : MonoBehaviour {

	public bool isNextBtn = false;
	public dungeonListView mScrollView;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
		if(!enabled) return;
		Debug.Log("ds_brn_arrow OnClick");
		if(isNextBtn) {
			mScrollView.btnToNextPage();
		} else {
			mScrollView.btnToPreviousPage();
		}
		// Disabling makes the enabled check drop further clicks until enableBtn runs 0.5 s later.
		transform.GetComponent<ds_brn_arrow>().enabled = false;
		
		Invoke("enableBtn", 0.5f);
	}
	
	private void enableBtn()
	{
		transform.GetComponent<ds_brn_arrow>().enabled = true;
	}
}
