/*
 * Handles a single event option button. A click first records btnNumber as the last pressed
 * option, then runs the callbacks registered in cbFunctionList. setBtnName activates the button
 * and sets its label.
 */
using UnityEngine;
using System.Collections.Generic;

public class eventOptionBtn : MonoBehaviour {
	
	public UISubLabel		label_option_name;
	public int				btnNumber;
	
	public delegate void OnChooseOption();
	public List<OnChooseOption> cbFunctionList = new List<OnChooseOption>();

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		// Recorded before the callbacks run, so they can read which button was pressed.
		GlobatData.gv().lastPressEventOptionBtn	= btnNumber;

		// With more than one callback, each non-null one runs in list order; with exactly one, it
		// is called directly. The list must hold at least one entry.
		if( cbFunctionList.Count > 1){
			foreach(OnChooseOption cb in cbFunctionList){
				if (cb != null)
					cb();
			}
		}else{
			cbFunctionList[0]();
		}
	}
	
	public void clearCBFunction(){
		cbFunctionList.Clear();
	}
	
	public void setBtnName(string name){
		
		// A button with no label is left inactive.
		if( label_option_name == null )
			return;
			
		transform.gameObject.SetActive(true);
		
		label_option_name.setTextContent( name );
		
	}
}
