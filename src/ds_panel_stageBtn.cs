/*
 * Fills one dungeon's normal and hidden stage buttons from saved progress and plays the reveal of
 * a newly unlocked stage or newly collected map shard. UpdateBtnDisplay sets each button's
 * stageBtn IDs, mission hint, label and enabled state. A button matching GlobatData's new-stage or
 * new-hidden-stage marker starts locked, and its final state goes into the delay_ fields.
 * Invoke-ed callbacks finish the reveal one to two seconds later. The scene controller's close
 * button stays hidden until then.
 */
using UnityEngine;

public class ds_panel_stageBtn : MonoBehaviour {
	/// <summary>
	/// Child names looked up under each button; the shard label sits under the stage-name label,
	/// not directly under the button.
	/// </summary>
	private const string Label_StageName = "Label_StageName";
	private const string Label_MapSardName = "Label_MapSardName";
	
	private const string normalStageNotPassYet = "???";
	private sceneCtl_dungeonSelect controlScript = null;
	// Use this for initialization
	
	public GameObject[] normalStage;
	/// <summary>
	/// For both arrays, order gives each button its 1-based position i, which sets its stage ID and
	/// localization key; its progress bit is its own stageBtn.stageHexValue.
	/// </summary>
	public GameObject[] hiddenStage;
	
	public Transform newStageParticle;
	
	public ParticleSystem particle_newStageMain;
	public ParticleSystem particle_newStageSub;
	public ParticleSystem particle_newShardGot;
	
	/// <summary>
	/// Hand the revealed normal button and its real name from UpdateBtnDisplay to the Invoke-ed
	/// callbacks.
	/// </summary>
	private Transform delay_stageBtn;
	private string delay_stageName;
	
	private Transform delay_hiddenStageBtn;
	private string delay_hiddenStageName;
	private string delay_mapShardNumber;
	
	/// <summary>
	/// True when the revealed hidden stage has all its shards; delayDisplayMapShardGotEffect picks
	/// sprite and effects from it.
	/// </summary>
	private bool hiddenBtnIsAvaiable = false;
	
	void Start () {
		GameObject cameraObj = GameObject.Find("Camera");
		controlScript = cameraObj.GetComponent<sceneCtl_dungeonSelect>();
		
		controlScript.buttonLayer = transform.GetComponent<TweenAlpha>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void UpdateBtnDisplay(DungeonList.dungeonID dungeonID)
	{
		string dungeonKeyPrefix = getDungeonKeyPrefix(dungeonID);
		bool closeBtnIsAvaiable = true;
		
		string dungeonKey = null;
		
		int i = 1;// which is used for the key of dungeon item
		
		// Every button, hidden ones included, reads progress under the keyName of the entry at
		// dungeonID + 1.
		DungeonList normaldungeon = DungeonList.getDungeon((DungeonList.dungeonID)((int)dungeonID + i));
		dungeonKey = normaldungeon.keyName;
		
		foreach (GameObject normalBtnObj in normalStage)
        {
			UILabel label_stageName = normalBtnObj.transform.FindChild(Label_StageName).GetComponent<UILabel>();
			// For D3 and the second button this key is D3_S2_Name.
			string localizeString = Localization.Get(dungeonKeyPrefix + "S" + i.ToString() + "_Name");
			UIButton btnScript = normalBtnObj.transform.GetComponent<UIButton>();
			stageBtn stageBtnScript = normalBtnObj.transform.GetComponent<stageBtn>();
			stageBtnScript.dungeonID = dungeonID;
			stageBtnScript.stageID = (DungeonList.dungeonID)((int)dungeonID + i);
			
			Mission currMission = GlobatData.getGlobalMission();
			// The hint is cleared explicitly since each call rewrites the same buttons for
			// whichever dungeon is passed.
			if(currMission.location == stageBtnScript.stageID && currMission.progress == Mission.MissionProgress.MP_ON_GOING)
			{
				stageBtnScript.missionHint.SetActive(true);
			}
			else
			{
				stageBtnScript.missionHint.SetActive(false);
			}
			
			label_stageName.text = localizeString;
			int valueOfCurrHex = (int)stageBtnScript.stageHexValue;
			int currStageProgress = GlobatData.getStageProgress(dungeonKey);
			
			Debug.Log("dungeonKey = " +dungeonKey +" / " +valueOfCurrHex +" / " +currStageProgress);
			
			// Progress is a bit mask: with progress 5 (binary 101), hex value 4 unlocks a button
			// and hex value 2 leaves it locked.
			if( (currStageProgress & valueOfCurrHex) != 0 )
			{
				// The stage named by newStageAppear is shown as locked first, then the particles
				// fire at 1 s and the name returns at 2 s.
				if(valueOfCurrHex != (int)GlobatData.gv().newStageAppear)
				{
					btnScript.isEnabled = true;
					label_stageName.text = localizeString;
				}else{
					delay_stageBtn = normalBtnObj.transform;
					delay_stageName = localizeString;
					
					btnScript.isEnabled = false;
					
					label_stageName.text = normalStageNotPassYet;
				
					Invoke("delayDisplayStageButton", 2.0f);
					Invoke("delayDisplayStageButtonParticel", 1f);
					
					// Clearing the marker makes this one-shot: later buttons compare against 0,
					// which a passing button's hex value never equals, so at most one normal
					// button per call is delayed.
					GlobatData.gv().newStageAppear = (GlobatData.HexValue)0;
					
					closeBtnIsAvaiable = false;
				}
			}
			else
			{
				btnScript.isEnabled = false;
				
				label_stageName.text = normalStageNotPassYet;
			}
			
			i ++;
		}
		
		//hidden stage
        i = 1;
		hiddenBtnIsAvaiable = false;
		foreach (GameObject hiddenBtnObj in hiddenStage)
        {
			stageBtn stageBtnScript = hiddenBtnObj.transform.GetComponent<stageBtn>();
			stageBtnScript.dungeonID = dungeonID;
			// Normal button i gets dungeonID + i; hidden ones sit five further on, so hidden
			// button 1 gets dungeonID + 6.
			stageBtnScript.stageID = (DungeonList.dungeonID)((int)dungeonID + i + 5);
			
			Mission currMission = GlobatData.getGlobalMission();
			if(currMission.location == stageBtnScript.stageID && currMission.progress == Mission.MissionProgress.MP_ON_GOING)
			{
				stageBtnScript.missionHint.SetActive(true);
			}
			else
			{
				stageBtnScript.missionHint.SetActive(false);
			}
			
			// D1 and D2 show no hidden buttons, though their IDs and mission hints are still set
			// above.
			if(dungeonID == DungeonList.dungeonID.DUNGEON_ID_D1 || dungeonID == DungeonList.dungeonID.DUNGEON_ID_D2)
			{
				hiddenBtnObj.SetActive(false);
			} else {
				hiddenBtnObj.SetActive(true);
				UILabel label_stageName = hiddenBtnObj.transform.FindChild(Label_StageName).GetComponent<UILabel>();
				UILabel label_MapSardName = label_stageName.transform.FindChild(Label_MapSardName).GetComponent<UILabel>();
				string localizeString = Localization.Get(dungeonKeyPrefix + "H" + i.ToString() + "_Name");
				UIButton btnScript = hiddenBtnObj.transform.GetComponent<UIButton>();
				
				label_stageName.text = localizeString;
				GlobatData.HiddenStageValue valueOfCurrHex = (GlobatData.HiddenStageValue)stageBtnScript.stageHexValue;
				// Hidden progress counts collected shards; the total is the hidden map's
				// dungeonType read as an int.
				int currStageProgress = GlobatData.getHiddenStageProgress(dungeonKey, valueOfCurrHex);
				DungeonList.dungeonID currHiddenMapID = DungeonList.getHiddenMapID(dungeonKey, valueOfCurrHex);
				DungeonList currHiddenMap = DungeonList.getDungeon(currHiddenMapID);
				int shardTotalNum = (int)currHiddenMap.dungeonType;
				
				if(GlobatData.getHiddenStageFound(dungeonKey, valueOfCurrHex))
				{
					// Both the hidden-stage value and the dungeon key must match the
					// new-hidden-stage marker for the delayed reveal.
					if(valueOfCurrHex == GlobatData.gv().newHiddenStageAppear && string.Equals(dungeonKey, GlobatData.gv().newHiddenStageAppearKey))
					{
						btnScript.isEnabled = false;
						delay_hiddenStageBtn = hiddenBtnObj.transform;
						delay_hiddenStageName = localizeString;
						delay_mapShardNumber = Localization.Get("DS_ShortMapShardName") + ":"+ currStageProgress.ToString() +"/"+ shardTotalNum.ToString();
						
						// A stage just found with its first shard keeps its name hidden; otherwise
						// one fewer shard shows, e.g. 2/5 for progress 3, until the 1.5 s callback
						// shows 3/5.
						if(currStageProgress == 1 && GlobatData.gv().newFoundHiddenStage)
						{
							label_stageName.text = normalStageNotPassYet;
							label_MapSardName.text = string.Empty;
						}
						else
						{
							label_stageName.text = localizeString;
							label_MapSardName.text = Localization.Get("DS_ShortMapShardName") + ":"+ (currStageProgress-1).ToString() +"/"+ shardTotalNum.ToString();
						}
						
						// Resetting the found flag and the marker keeps this reveal from repeating
						// while they stay cleared.
						GlobatData.gv().newFoundHiddenStage = false;
						// The scale pop plays at 1 s, then the final text, sprite and particles
						// follow at 1.5 s.
						Invoke("delayDisplayMapShardGotLabel", 1f);
						Invoke("delayDisplayMapShardGotEffect", 1.5f);
						
						GlobatData.gv().newHiddenStageAppear = GlobatData.HiddenStageValue.NONE_FOUND;
						GlobatData.gv().newHiddenStageAppearKey = null;
						
						if(currStageProgress == shardTotalNum) hiddenBtnIsAvaiable = true;
						
						closeBtnIsAvaiable = false;
					} else {
						// A found hidden stage stays clickable even when incomplete; only its
						// sprite shows whether all shards are in.
						btnScript.isEnabled = true;
						label_stageName.text = localizeString;
						label_MapSardName.text = Localization.Get("DS_ShortMapShardName") + ":"+ currStageProgress.ToString() +"/"+ shardTotalNum.ToString();
						
						if(currStageProgress == shardTotalNum) 
						{
							btnScript.normalSprite = "hiddenAvaiable";
							btnScript.hoverSprite	= "hiddenAvaiable";
							btnScript.pressedSprite	= "hiddenAvaiable";
							btnScript.disabledSprite	= "hiddenAvaiable";
						} else {
							btnScript.normalSprite = "hiddenNotAvaiable";
							btnScript.hoverSprite	= "hiddenNotAvaiable";
							btnScript.pressedSprite	= "hiddenNotAvaiable";
							btnScript.disabledSprite	= "hiddenNotAvaiable";
						}
					}
				} else {
					btnScript.isEnabled = false;
					btnScript.normalSprite = "hiddenNotAvaiable";
					btnScript.hoverSprite	= "hiddenNotAvaiable";
					btnScript.pressedSprite	= "hiddenNotAvaiable";
					btnScript.disabledSprite	= "hiddenNotAvaiable";
					
					label_stageName.text = normalStageNotPassYet;
					label_MapSardName.text = string.Empty;
				}
			}
			
			i ++;
		}
		
		controlScript.switchStageBtn(true);
		controlScript.clostBtn.SetActive(closeBtnIsAvaiable);  //only when the new stage lighted up can close btn appeared
	}
	
	private string getDungeonKeyPrefix(DungeonList.dungeonID dungeonID)
	{
		// Only D1 to D6 have prefixes; other IDs log an error, and the keys built from the result
		// lack a dungeon part.
		switch(dungeonID)
		{
			case DungeonList.dungeonID.DUNGEON_ID_D1:
				return "D1_";
			case DungeonList.dungeonID.DUNGEON_ID_D2:
				return "D2_";
			case DungeonList.dungeonID.DUNGEON_ID_D3:
				return "D3_";
			case DungeonList.dungeonID.DUNGEON_ID_D4:
				return "D4_";
			case DungeonList.dungeonID.DUNGEON_ID_D5:
				return "D5_";
			case DungeonList.dungeonID.DUNGEON_ID_D6:
				return "D6_";
			default:
				Debug.LogError("Invalid getDungeonKeyPrefix: " + dungeonID);
				return string.Empty;
		}
	}
	
	/// <summary>
	/// Runs 2s after UpdateBtnDisplay and relies on delay_stageBtn and delay_stageName set
	/// there.
	/// </summary>
	private void delayDisplayStageButton()
	{
		// Reopens clicks, restores the real name and finally shows the close button held back in
		// UpdateBtnDisplay.
		UIButton btnScript = delay_stageBtn.GetComponent<UIButton>();
		UILabel label_stageName = btnScript.transform.FindChild(Label_StageName).GetComponent<UILabel>();
		
		btnScript.isEnabled = true;
		
		label_stageName.text = delay_stageName;
		
		controlScript.clostBtn.SetActive(true);
	}
	
	private void delayDisplayStageButtonParticel()
	{
		// The shared anchor takes the revealed button's local position before the bursts.
		newStageParticle.localPosition = new Vector3(delay_stageBtn.transform.localPosition.x, delay_stageBtn.transform.localPosition.y, delay_stageBtn.transform.localPosition.z);
		particle_newStageMain.Emit(2);
		particle_newStageSub.Emit(8);
		
		audio_manager.playUISoundClip(audio_manager.SoundList.UI_new_stage_appear);
	}
	
	private void delayDisplayHiddenStageButton()
	{
		UILabel label_stageName = delay_hiddenStageBtn.FindChild(Label_StageName).GetComponent<UILabel>();
		
		UIButton btnScript = delay_hiddenStageBtn.GetComponent<UIButton>();
		btnScript.isEnabled = true;
		
		label_stageName.text = delay_hiddenStageName;
		
		controlScript.clostBtn.SetActive(true);
	}
	
	private void delayDisplayMapShardGotLabel()
	{
		audio_manager.playUISoundClip(audio_manager.SoundList.UI_new_hidden_stage_appear);
		// Needs a TweenScale on the hidden button; this runs 0.5 s before the shard effect.
		delay_hiddenStageBtn.GetComponent<TweenScale>().PlayForward();
	}
	
	private void delayDisplayMapShardGotEffect()
	{
		UILabel label_stageName = delay_hiddenStageBtn.FindChild(Label_StageName).GetComponent<UILabel>();
		UILabel label_MapSardName = label_stageName.transform.FindChild(Label_MapSardName).GetComponent<UILabel>();
		
		// The shard burst is placed 57 units below the button in local space.
		particle_newShardGot.transform.localPosition = new Vector3(delay_hiddenStageBtn.transform.localPosition.x, delay_hiddenStageBtn.transform.localPosition.y-57.0f, delay_hiddenStageBtn.transform.localPosition.z);
		particle_newShardGot.Emit(10);
		
		label_stageName.GetComponent<TweenColor>().PlayForward();
		label_MapSardName.GetComponent<TweenColor>().PlayForward();
		
		controlScript.clostBtn.SetActive(true);
		
		label_stageName.text = delay_hiddenStageName;
		label_MapSardName.text = delay_mapShardNumber;
		
		UIButton btnScript = delay_hiddenStageBtn.GetComponent<UIButton>();
		btnScript.isEnabled = true;
		
		// A completed hidden stage also gets the available sprite plus the normal unlock burst and
		// sound.
		if(hiddenBtnIsAvaiable)
		{
			btnScript.normalSprite = "hiddenAvaiable";
			btnScript.hoverSprite	= "hiddenAvaiable";
			btnScript.pressedSprite	= "hiddenAvaiable";
			btnScript.disabledSprite	= "hiddenAvaiable";
			
			newStageParticle.localPosition = new Vector3(delay_hiddenStageBtn.transform.localPosition.x, delay_hiddenStageBtn.transform.localPosition.y, delay_hiddenStageBtn.transform.localPosition.z);
			particle_newStageMain.Emit(2);
			particle_newStageSub.Emit(8);
			
			audio_manager.playUISoundClip(audio_manager.SoundList.UI_new_stage_appear);
			
		} else {
			btnScript.normalSprite = "hiddenNotAvaiable";
			btnScript.hoverSprite	= "hiddenNotAvaiable";
			btnScript.pressedSprite	= "hiddenNotAvaiable";
			btnScript.disabledSprite	= "hiddenNotAvaiable";
		}
	}
}
