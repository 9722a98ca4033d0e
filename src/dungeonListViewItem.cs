/*
 * A dungeon list item carries its dungeon ID and, when tapped while dragging is enabled, hides the
 * scene arrows and has the stage-button panel show that dungeon's stages.
 */
using UnityEngine;

public class dungeonListViewItem : MonoBehaviour {
	private const string btnPanelName = "Widget_Btn";
	private const string Label_StageName = "Label_StageName";
	private const string normalStageNotPassYet = "???";
	
	public DungeonList.dungeonID dungeonID;
	
	sceneCtl_dungeonSelect controlScript;
	[HideInInspector]
	public TweenAlpha buttonLayer;

	private stageBtn delay_btnScript;
	private string delay_localizeString;
	private GameObject delay_hiddenStageBtn;

	void Start () {
		// Finds the scene controller on the object named Camera; OnClick and displayStageButton
		// use it, so they depend on Start having run.
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_dungeonSelect>();
		buttonLayer = controlScript.stageBtnLayer.GetComponent<TweenAlpha>();
	}

	void Update () {
	}
	
	void OnClick () {
		audio_manager.playUISoundClip(audio_manager.SoundList.UI_stage_btn);

		// Taps are ignored while the scroll view is disabled, as during a wipe or before the first
		// centering settles.
		if (transform.GetComponent<UIDragScrollView>().scrollView.enabled) {
			controlScript.disableHintCursor();
			displayStageButton();
		}else {
			Debug.Log("scrollView.enabled == false");
		}
	}
	
	public void displayStageButton () {
		Debug.Log("displayStageButton");
		controlScript.arrow_leftContainer.SetActive(false);
		controlScript.arrow_rightContainer.SetActive(false);
		controlScript.stageBtnLayer.GetComponent<ds_panel_stageBtn>().UpdateBtnDisplay(dungeonID);
	}

}
