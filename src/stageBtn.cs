/*
 * Handles a stage button click on dungeon select: unless the stage is a purchase type, it plays a
 * sound and passes the stage's data to the camera's scene controller.
 */
using UnityEngine;

public class stageBtn : MonoBehaviour {

	public DungeonList.dungeonID dungeonID;
	public DungeonList.dungeonID stageID;
	public DungeonList.stageType stageType;
	public GlobatData.HexValue stageHexValue;

	public GameObject missionHint;

	public bool isFinalStage;
	//Camera
	sceneCtl_dungeonSelect controlScript;


	// Use this for initialization
	void Start () {
		// OnClick relies on this lookup having already run.
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_dungeonSelect>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		if (stageType != DungeonList.stageType.STAGE_TYPE_PURCHASE)
		{
			audio_manager.playUISoundClip(audio_manager.SoundList.UI_stage_btn_select);

			if (stageType == DungeonList.stageType.STAGE_TYPE_CATE)
			{
				controlScript.setSelectStage(this.gameObject, stageID, stageHexValue, stageType, isFinalStage);
			}
			else
			{
				// Non-category stages pass the type from the dungeon record for stageID, not the
				// stageType field.
				DungeonList _dungeonList = DungeonList.getDungeon(stageID);
				DungeonList.stageType _stageType = _dungeonList.dungeonType;

				controlScript.setSelectStage(this.gameObject, stageID, stageHexValue, _stageType, isFinalStage);
			}

		}
	}
}
