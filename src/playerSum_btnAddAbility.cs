/*
 * Lets the player move points from their own crystal count into their own percentage. The same
 * number of points is taken off the opposite percentage and added to the opposite crystal count. A
 * click moves one step. Holding the button starts repeating after half a second, then every tenth
 * of a second, and the step grows as the hold goes on. All state lives in the UI labels: each step
 * parses the current numbers from label text, changes them, and writes them back with the bonus
 * values and fill sprites.
 */
using UnityEngine;

public class playerSum_btnAddAbility : MonoBehaviour {

	public UILabel crystal_value_mine;
	public UILabel crystal_value_opp;
	public UILabel crystal_percentage_mine;
	public UILabel crystal_percentage_opposite;
	public UILabel crystal_addValue_mine;
	public UILabel crystal_addValue_opposite;
	public UISprite crystal_sprite_mine;
	public UISprite crystal_sprite_opposite;
	public GlobatData.crystalType oppType;
	/// <summary>
	/// Points moved per step. OnPress resets it to 1, and it rises by 4 after every 16 repeat
	/// ticks, so a long hold goes 1, 5, 9 and so on.
	/// </summary>
	private int percentage_change_unit = 1;
	/// <summary>
	/// Time counted towards the 0.5 s start delay, then towards each 0.1 s repeat tick.
	/// </summary>
	private float percentage_current_interval;
	private float PERCENTAGE_CHANGE_START = 0.5f;
	private float PERCENTAGE_CHANGE_INTERVAL = 0.1f;

	/// <summary>
	/// Counts repeat ticks, not seconds, and is only cleared when it passes 15.
	/// </summary>
	private float totalPressTime;
	private bool longPressStart;
	private bool updateStart;

	public AudioSource addAbilitySound;

	void Start () {

	}

	void Update () {

		if(longPressStart) {
			if(!updateStart) {
				percentage_current_interval += Time.deltaTime;
				if(percentage_current_interval >= PERCENTAGE_CHANGE_START) {
					// The same frame adds deltaTime again below, and the interval is already at
					// least 0.5, so the first repeat fires at once.
					updateStart = true;
				}
			}
		}
		if(updateStart){
			percentage_current_interval += Time.deltaTime;
			if(percentage_current_interval >= PERCENTAGE_CHANGE_INTERVAL) {
				percentage_current_interval = 0.0f;
				totalPressTime ++;
				// Passes 15 on the 16th tick, so the step widens about every 1.6 s of holding.
				if(totalPressTime > 15.0f) {
					totalPressTime = 0.0f;
					percentage_change_unit += 4;
				}
				updatePercentage();
			}
		}
		
	}

	/// <summary>
	/// Any press or release restarts the timing and the step size, so each hold begins with single
	/// steps after a fresh delay.
	/// </summary>
	void OnPress(bool isPressed) {
		updateStart = false;
		percentage_change_unit = 1;
		percentage_current_interval = 0;

		if(isPressed) {
			longPressStart = true;
			if(GlobatData.GetSoundOnOff()) {
				addAbilitySound.enabled = true;
			}
		} else {
			longPressStart = false;
			addAbilitySound.enabled = false;
		}
	}

	void OnClick() {
		updatePercentage();
	}

	void updatePercentage() {

		int myValue;
		// One-element array so changeOppositeCrystal can update the opposite crystal count in
		// place while it returns the new opposite percentage.
		int[] oppCrystalValue = new int[1];

		myValue = int.Parse(crystal_value_mine.text);
		oppCrystalValue[0] = int.Parse(crystal_value_opp.text);

		int myPercentage;
		int oppPercentage;

		// Percentage labels hold text like "40%"; splitting on '%' leaves the number first.
		string[] my_ary = crystal_percentage_mine.text.Split('%');
		myPercentage = int.Parse(my_ary[0]);
		
		// Moves the smaller of the step and the room left to 100. Example: value 10, percentage 97
		// and step 5 give room 3, so the value becomes 7, the percentage 100, and 3 is taken from
		// the opposite side. At 100% the room is 0 and nothing moves.
		if(myValue >= percentage_change_unit) {
			displayTemplateChange();
			int addValue = 100 - myPercentage;
			if(addValue < percentage_change_unit){
				myValue -= addValue;
				myPercentage += addValue;
				oppPercentage = changeOppositeCrystal(addValue, oppCrystalValue);
			} else {
				myValue -= percentage_change_unit;
				myPercentage += percentage_change_unit;			
				oppPercentage = changeOppositeCrystal(percentage_change_unit, oppCrystalValue);
			}
		} else if(myValue > 0 && myValue < percentage_change_unit) {
			displayTemplateChange();
			int addValue = 100 - myPercentage;
			if(addValue < myValue) {
				Debug.Log("1 myCrystalValue - " + addValue);
				myValue -= addValue;
				myPercentage += addValue;
				oppPercentage = changeOppositeCrystal(addValue, oppCrystalValue);
			} else {
				Debug.Log("2 myCrystalValue - " + myValue);
				int usedValue = myValue;
				myValue -= usedValue;
				myPercentage += usedValue;
				oppPercentage = changeOppositeCrystal(usedValue, oppCrystalValue);
			}
		}else {
			if(myValue == 0 || myPercentage == 100) {
				addAbilitySound.enabled = false;
			}
			return;
		}

		if(myValue == 0 || myPercentage == 100) {
			addAbilitySound.enabled = false;
		}

		crystal_value_mine.text = myValue.ToString();
		crystal_value_opp.text = oppCrystalValue[0].ToString();

		crystal_percentage_mine.text = myPercentage.ToString() + "%";
		crystal_percentage_opposite.text = oppPercentage.ToString() + "%";

		// The bonus text for both sides comes from the selected rune's effect at each new
		// percentage, shown with two decimals.
		crystal_addValue_mine.text = "(+" + Rune.getAbilityEffectAddedValue(Rune.getPlayerRune(GlobatData.gv().selectedRuneID),myPercentage).ToString("F2") + ")";
		crystal_addValue_opposite.text = "(+" + Rune.getAbilityEffectAddedValue(Rune.getPlayerRune(GlobatData.gv().selectedRuneID),oppPercentage).ToString("F2") + ")";

		crystal_sprite_mine.fillAmount = (float)myPercentage/100.0f;
		crystal_sprite_opposite.fillAmount = (float)oppPercentage/100.0f;
	}

	void displayTemplateChange() {

		crystal_percentage_mine.transform.GetComponent<TweenAlpha>().enabled = true;
		crystal_percentage_opposite.transform.GetComponent<TweenAlpha>().enabled = true;

		crystal_sprite_mine.gameObject.SetActive(true);
		crystal_sprite_opposite.gameObject.SetActive(true);
	}

	/// <summary>
	/// Takes the smaller of changeValue and the opposite percentage off the opposite side and adds
	/// it to opCrystalValue[0], which is then capped at GlobatData.getCrystal(oppType). Example:
	/// with 2% left and a change of 5, only 2 is added and 0% remains. Returns the new opposite
	/// percentage.
	/// </summary>
	int changeOppositeCrystal(int changeValue,int[] opCrystalValue) {
		int oppPercentage;

		string[] opp_ary = crystal_percentage_opposite.text.Split('%');
		oppPercentage = int.Parse(opp_ary[0]);

		if(oppPercentage >= changeValue) {
			oppPercentage -= changeValue;
			opCrystalValue[0] += changeValue;
		} else {
			opCrystalValue[0] += oppPercentage;
			oppPercentage -= oppPercentage;

		}

		if(opCrystalValue[0] > GlobatData.getCrystal(oppType)) {
			opCrystalValue[0] = (int)GlobatData.getCrystal(oppType);
		}

		return oppPercentage;
	}
}
