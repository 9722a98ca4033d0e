/*
 * Switches the dungeon-select screen into portal view, either on click or at once in Start when
 * GlobatData's isGoFromMapPurchase flag is set. The flag is cleared first, so the jump happens
 * once. displayPurchaseStage starts the gate music and turns off the hint cursor. It hides the
 * stage list, image, arrows and clear symbol, fades in the portal image and labels, and swaps the
 * arena and portal buttons for the portal close button.
 */
using UnityEngine;
 
public class ds_btn_teleport : MonoBehaviour {
	
	public bool isReturn = false;
	
	public GameObject scrollViewPanel;
	
	public UISprite stageImage;
	public UISprite stageSelectImage;
	public UISprite leftArrow;
	public UISprite rightArrow;
	public TweenAlpha portalImage;
	public TweenAlpha dungeonNameLabel;
	public TweenAlpha portalNameLabel;
	
	public GameObject arenaBtn;
	public GameObject portalBtn;
	public GameObject closeBtn;
	public GameObject closeTeleportBtn;
	
	public UITexture clearSymbol;
	
	private sceneCtl_dungeonSelect controlScript = null;
	
	// Use this for initialization
	void Start () {
		GameObject cameraObj = GameObject.Find("Camera");
		controlScript = cameraObj.GetComponent<sceneCtl_dungeonSelect>();
		
		if(GlobatData.gv().isGoFromMapPurchase)
		{
			GlobatData.gv().isGoFromMapPurchase = false;
			displayPurchaseStage();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick () {
		audio_manager.playBGM(audio_manager.BGMList.BGM_THE_GATE);
		displayPurchaseStage();
	}
	
	public void displayPurchaseStage()
	{
		audio_manager.playBGM(audio_manager.BGMList.BGM_THE_GATE);
		controlScript.disableHintCursor();
		
		scrollViewPanel.SetActive(false);
		
		// The stage image's whole object is deactivated here, not just its sprite;
		// ds_closeTeleprotBtn reactivates it.
		stageImage.gameObject.SetActive(false);
		leftArrow.enabled = false;
		rightArrow.enabled = false;
		stageSelectImage.enabled = false;
		
		portalImage.PlayForward();
		dungeonNameLabel.PlayForward();
		portalNameLabel.PlayForward();
		
		if(closeBtn.activeInHierarchy)
			controlScript.switchStageBtn(false);
		
		closeTeleportBtn.SetActive(true);
		portalBtn.SetActive(false);
		arenaBtn.SetActive(false);
		
		clearSymbol.enabled = false;
	}
}
