using UnityEngine;

/// <summary>
/// Mining mini-game panel of the combat screen, opened from "Prefabs/Panel_CrystalMine".
/// </summary>
public class combatScreen_crystalMine : MonoBehaviour {

	/// <summary>
	/// The crystal mines keep the red, green, purple, white, yellow, blue order of the loot
	/// icons; SHARD is the shard mine.
	/// </summary>
	public enum mineType {
		MINE_CRYSTAL_RED = 0,
		MINE_CRYSTAL_GREEN,
		MINE_CRYSTAL_PURPLE,
		MINE_CRYSTAL_WHITE,
		MINE_CRYSTAL_YELLOW,
		MINE_CRYSTAL_BLUE,
		SHARD,
	}

	/// <summary>
	/// MINE_LV1 is the default (0) that GV starts with.
	/// </summary>
	public enum mineLV {
		MINE_LV1 = 0,
		MINE_LV2,
		MINE_LV3,
	}

	public UISprite countDownBar;
	public UILabel countDownLabel;
	/// <summary>
	/// Seconds of mining at speed 1.
	/// </summary>
	public float mineTime = 10f;
	/// <summary>
	/// Right presses that make one crystal or shard; counted by sceneCtl_combat.
	/// </summary>
	public int hitPerLoot = 1;
	public int hitCount;

	private sceneCtl_combat controller;
	private float totalTime;
	private float currentTime;
	private bool isMining;

	void Start () {
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
		audio_manager.playUISoundClip(audio_manager.SoundList.mine_start);
		// The symbols come after a one second lead-in.
		Invoke("startMining", 1.0f);
	}

	/// <summary>
	/// speed scales the mining time; hitPerLoot is the number of right presses per crystal or shard.
	/// </summary>
	public void setupParameter(float speed, int hitPerLoot){
		totalTime = mineTime * speed;
		this.hitPerLoot = hitPerLoot;
	}

	void startMining(){
		currentTime = totalTime;
		isMining = true;
		controller.startMine();
	}

	void Update () {
		if(!isMining)
			return;

		currentTime -= Time.deltaTime;
		countDownBar.fillAmount = Mathf.Lerp(0f, 1f, currentTime / totalTime);
		countDownLabel.text = Mathf.CeilToInt(Mathf.Max(currentTime, 0f)).ToString();

		// Time is up: the symbols go and the loot shows.
		if(currentTime <= 0){
			isMining = false;
			audio_manager.playUISoundClip(audio_manager.SoundList.mine_end);
			controller.endMine();
			controller.displayMineLoot();
		}
	}
}
