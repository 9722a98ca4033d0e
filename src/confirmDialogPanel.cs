/*
 * Yes/no dialog: setupDialog stores a message and two optional callbacks, then shows the panel,
 * and each button runs its callback if one is set. Only the no button then fades the panel out and
 * destroys it.
 */
using UnityEngine;

public class confirmDialogPanel : MonoBehaviour {
	
	public UILabel confirmMessageLabel;

	public delegate void OnChooseOption();
	private OnChooseOption yesBtnCB;
	private OnChooseOption noBtnCB;
	
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	public void setupDialog(string message, OnChooseOption yesCB, OnChooseOption noCB){
		confirmMessageLabel.text = message;	
		yesBtnCB = yesCB;
		noBtnCB = noCB;
		this.transform.gameObject.SetActive(true);
	}
	
	public void pressYesBtn(){
		if(yesBtnCB!=null){yesBtnCB();}
	}
	
	public void pressNoBtn(){
		if(noBtnCB!=null){noBtnCB();}
		dismissDialog();
	}
	
	private void dismissDialog(){
		this.transform.GetComponent<TweenAlpha>().PlayReverse();
		// Destruction waits for the tween duration so the reverse fade can finish first.
		Object.DestroyObject(this.transform.gameObject, this.transform.GetComponent<TweenAlpha>().duration);
	}
}
