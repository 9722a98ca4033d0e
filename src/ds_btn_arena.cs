/*
 * Switches the dungeon-select screen into arena view on click. It hides the stage scroll list, the
 * stage sprites and the arrows, and fades the arena image and labels forward. It then swaps the
 * arena and portal buttons for the arena close button. Only the stage image's sprite is disabled
 * here, while the portal view deactivates its whole object. The scene controller is fetched in
 * Start from the object named Camera.
 */
using UnityEngine;

public class ds_btn_arena : MonoBehaviour {
	public bool isReturn = false;
	public GameObject scrollViewPanel;
	
	public UISprite stageImage;
	public UISprite stageSelectImage;
	public UISprite leftArrow;
	public UISprite rightArrow;
	public TweenAlpha arenaImage;
	public TweenAlpha dungeonNameLabel;
	public TweenAlpha arenaNameLabel;
	
	public GameObject arenaBtn;
	public GameObject portalBtn;
	public GameObject closeBtn;
	public GameObject closeArenaBtn;
	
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
		displayArenaStage();
	}
	
	public void displayArenaStage()
	{
		scrollViewPanel.SetActive(false);
		
		stageImage.enabled = false;
		leftArrow.enabled = false;
		rightArrow.enabled = false;
		stageSelectImage.enabled = false;
		
		arenaImage.PlayForward();
		dungeonNameLabel.PlayForward();
		arenaNameLabel.PlayForward();
		
		if(closeBtn.activeInHierarchy)
			controlScript.switchStageBtn(false);
		
		closeArenaBtn.SetActive(true);
		portalBtn.SetActive(false);
		arenaBtn.SetActive(false);
	}
}
