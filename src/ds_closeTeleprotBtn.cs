/*
 * Returns the dungeon-select screen from portal view to the stage list on click, reversing what
 * ds_btn_teleport.displayPurchaseStage set up. It restores the stage-select music, scroll list,
 * stage image, arrows and clear symbol. It plays the portal fades backward and brings back the
 * portal and arena buttons in place of this close button.
 */
using UnityEngine;

public class ds_closeTeleprotBtn : MonoBehaviour {

	public bool isReturn = false;
	
	public GameObject scrollViewPanel;
	
	public UISprite stageImage;
	public UISprite stageSelectImage;
	public UISprite leftArrow;
	public UISprite rightArrow;
	public TweenAlpha portalImage;
	public TweenAlpha dungeonNameLabel;
	public TweenAlpha portalNameLabel;
	
	public GameObject portalBtn;
	public GameObject arenaBtn;
	public GameObject closeBtn;
	public GameObject closeTeleportBtn;
	
	public UITexture clearSymbol;
	
	private sceneCtl_dungeonSelect controlScript = null;
	// Use this for initialization
	void Start () {
		GameObject cameraObj = GameObject.Find("Camera");
		controlScript = cameraObj.GetComponent<sceneCtl_dungeonSelect>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick () {
		audio_manager.playBGM(audio_manager.BGMList.BGM_STAGE_SELECT);
		scrollViewPanel.SetActive(true);
		
		stageImage.gameObject.SetActive(true);
		leftArrow.enabled = true;
		rightArrow.enabled = true;
		stageSelectImage.enabled = true;
		
		portalImage.PlayReverse();
		dungeonNameLabel.PlayReverse();
		portalNameLabel.PlayReverse();
		
		closeTeleportBtn.SetActive(false);
		portalBtn.SetActive(true);
		arenaBtn.SetActive(true);
		
		hidePurchaseStage();
		// Unlike the opening side, the stage button panel is switched off here without checking
		// closeBtn.
		controlScript.switchStageBtn(false);
		clearSymbol.enabled = true;
	}
	
	private void hidePurchaseStage()
	{
	}
}
