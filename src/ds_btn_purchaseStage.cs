/*
 * Shows one entry of GlobatData.getPurchaseMapArray as a stage button and reports clicks to the
 * scene controller. Start hides the button when stageIndex has no valid entry. Otherwise it writes
 * the localized name and adds one star per rarity and per difficulty point. OnClick plays a sound
 * and passes the serialized stageID and stageType, not the entry Start looked up, with a zero hex
 * value.
 */
using UnityEngine;

public class ds_btn_purchaseStage : MonoBehaviour {

	public int stageIndex = 0;
	public UILabel label_stageName;
	public UILabel label_Rarity;
	public UILabel label_Difficulty;
	
	private DungeonList.dungeonID	dungeonID;
	public	DungeonList.dungeonID	stageID;
	public DungeonList.stageType	stageType;
	
	private sceneCtl_dungeonSelect controlScript = null;
	// Use this for initialization
	void Start () {
		GameObject cameraObj = GameObject.Find("Camera");
		controlScript = cameraObj.GetComponent<sceneCtl_dungeonSelect>();
		
		DungeonList.purchaseDungeonID[] purchaseDArray = GlobatData.getPurchaseMapArray();
		
		// With 3 entries, stageIndex 3 gives 3 < 4, so the button is hidden.
		if(purchaseDArray.Length < stageIndex+1)
		{
			transform.gameObject.SetActive(false);
			return;
		}
		
		if( purchaseDArray[stageIndex] == DungeonList.purchaseDungeonID.INVALID )
		{
			transform.gameObject.SetActive(false);
			return;
		}
			
		DungeonList purchaseDList = DungeonList.getPurchaseDungeon(purchaseDArray[stageIndex]);
		
		label_stageName.text = Localization.Get(purchaseDList.keyName);
		label_Rarity.text = Localization.Get("StoreList_StageRare") +" ";
		// An mRarity of 3 yields the localized prefix, a space and ★★★.
		for(int i = 0; i < purchaseDList.mRarity; i++)
		{
			label_Rarity.text = label_Rarity.text + "★";
		}
		label_Difficulty.text = Localization.Get("StoreList_StageDifficulty") +" ";
		for(int i = 0; i < purchaseDList.mDifficulty; i++)
		{
			label_Difficulty.text = label_Difficulty.text + "★";
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick () {
		audio_manager.playUISoundClip(audio_manager.SoundList.UI_stage_btn_select);
		controlScript.setSelectStage(transform.gameObject, stageID, (GlobatData.HexValue)0, stageType, false);
	}
}
