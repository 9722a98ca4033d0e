/*
 * Holds the event dialog's labels and option buttons. reorderBtn shifts the first option buttons
 * so a smaller set of visible options sits centred. It uses the positions saved in Start.
 */
using UnityEngine;

public class eventOptionPanel : MonoBehaviour {

	public UILabel			label_action;
	public UISubLabel		label_title;
	
	public UILabel			label_message;
	
	public GameObject		eventTitle;
	
	public eventOptionBtn	btn_yes;
	public eventOptionBtn	btn_no;
	
	public eventOptionBtn	btn_option01;
	public eventOptionBtn	btn_option02;
	public eventOptionBtn	btn_option03;
	public eventOptionBtn	btn_option04;
	
	//original position of buttons
	private Vector3			originPos01;
	/// <summary>
	/// Only the first three positions are saved; btn_option04 is never moved.
	/// </summary>
	private Vector3			originPos02;
	private Vector3			originPos03;

	// Use this for initialization
	void Start () {
		
		// Captured in Start, before any reorder, so the offsets are always measured from the
		// layout positions.
		originPos01		= getOriginPos( btn_option01.transform );
		originPos02		= getOriginPos( btn_option02.transform );
		originPos03		= getOriginPos( btn_option03.transform );
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private Vector3 getOriginPos(Transform trn){
		
		return new Vector3(trn.localPosition.x, trn.localPosition.y, trn.localPosition.z);
		
	}
	
	/// <summary>
	/// Counts the active option buttons. With 3, the first three move right by 140. With 2, the
	/// first two move right by 280. With 1, the first moves to x = 0. With 4 or 0, nothing moves.
	/// Positions are rebuilt from the saved ones, so repeated calls do not add up. Buttons 2 and 3
	/// take their y and z from button 1's saved position.
	/// </summary>
	public void reorderBtn(){
		
		int btnNum			= 0;
		
		if( btn_option01.gameObject.activeSelf )
			btnNum++;
		if( btn_option02.gameObject.activeSelf )
			btnNum++;
		if( btn_option03.gameObject.activeSelf )
			btnNum++;
		if( btn_option04.gameObject.activeSelf )
			btnNum++;
			
		if( btnNum == 4 )
			return;
		
		if( btnNum == 3 ){
			btn_option01.transform.localPosition	= new Vector3(originPos01.x + 140,	originPos01.y,	originPos01.z);
			btn_option02.transform.localPosition	= new Vector3(originPos02.x + 140,	originPos01.y,	originPos01.z);
			btn_option03.transform.localPosition	= new Vector3(originPos03.x + 140,	originPos01.y,	originPos01.z);
		
		}else if( btnNum == 2 ){
			btn_option01.transform.localPosition	= new Vector3(originPos01.x + 280,	originPos01.y,	originPos01.z);
			btn_option02.transform.localPosition	= new Vector3(originPos02.x + 280,	originPos01.y,	originPos01.z);
		
		}else if( btnNum == 1){
			btn_option01.transform.localPosition	= new Vector3(0,					originPos01.y,	originPos01.z);
		}

	}
	
	
}
