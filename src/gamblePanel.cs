/*
 * Runs a double-or-nothing gamble on a Unity panel. gameStart charges 500 gold and sets the reward
 * to 500. Each press of one of three symbol buttons rolls a random outcome that doubles, halves or
 * zeroes the reward, and timed Invoke callbacks reveal the result, then open either the continue
 * panel or exitGamble. currentRewardValue and currentTurn are the state carried across these
 * calls. exitGamble pays out the reward and wires a restart dialog whose yes and no callbacks loop
 * back into gameStart or hand control back to the bar scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class gamblePanel : MonoBehaviour {

	public UILabel		label_goldNotEnough;
	public UIButton		btn_gambleStart;
	public UILabel		label_gambleMessage;

	public UILabel		label_currentReward;
	public UISubLabel	label_result_power;
	public UISubLabel	label_result_money;
	public UISubLabel	label_result_desire;
	public UIButton		btn_power;
	public UIButton		btn_money;
	public UIButton		btn_desire;

	public TweenAlpha	panel_continueConfirm;
	public TweenAlpha	panel_Gamble;

	public sceneCtl_Bar	controlScript;

	public UILabel		label_round;

	/// <summary>
	/// Reward in play. It starts at 500 and is credited to gold only in exitGamble.
	/// </summary>
	private	int			currentRewardValue;

	/// <summary>
	/// Round number. symbolButtonPressed increments it before judging, so after the tenth pick it
	/// reaches 11 and the game ends.
	/// </summary>
	private int			currentTurn;
	
	public GameObject	continueBtn;

	public UISubLabel	label_continue_message;
	
	private int			MAX_GAMBLE_ROUND = 10;

	public TweenAlpha	panel_startConfirm;

	public eventOptionPanel	restartConfirm;

	private audio_manager.SoundList resultSound;
	private string		gambleResultString;
	// Use this for initialization
	private void Start () {
	}
	
	// Update is called once per frame
	private void Update () {
	}
	
	public void disableSelectButton(){
		btn_power.isEnabled = false;
		btn_money.isEnabled = false;
		btn_desire.isEnabled = false;
	}
	public void enableSelectButton(){
		btn_power.isEnabled = true;
		btn_money.isEnabled = true;
		btn_desire.isEnabled = true;
	}

	/// <summary>
	/// Resets the panel to its pre-game look without touching gold, reward or round.
	/// </summary>
	public void initGambleGame(){
		label_gambleMessage.text = Localization.Get("UI_MsgGambleStart");
		switchBtnResultLabel(false);
		label_goldNotEnough.gameObject.SetActive(false);
		btn_gambleStart.isEnabled = true;
		enableSelectButton();
	}
	
	public void gameStart(){
		// The entry fee is 500 gold. With less, the purchase prompt is shown and no state changes.
		if ( GlobatData.getGold() < 500 ) {
			GlobatData.displayIAPAskMessageDialog( 1 );
		} else {
			panel_Gamble.PlayForward();
			panel_startConfirm.PlayReverse();
			GlobatData.addGold(-500);
			currentRewardValue = 500;
			label_currentReward.text = currentRewardValue.ToString();
			currentTurn = 1;
			label_round.text = Localization.Get("UI_MsgGambleRound") + currentTurn.ToString();
			label_gambleMessage.text = Localization.Get("UI_MsgGambleStart");
			enableSelectButton();
		}
	}

	public void pressPowerBtn(){
		symbolButtonPressed(label_result_power);
	}
	public void pressMoneyBtn(){
		symbolButtonPressed(label_result_money);
	}
	public void pressDesireBtn(){
		symbolButtonPressed(label_result_desire);
	}
	
	/// <summary>
	/// Rolls one outcome per pick. With roll 25 the pick wins (40 &gt; 25) and 500 becomes 1000;
	/// roll 60 halves it (90 &gt; 60) to 250; roll 95 zeroes it. The reveal is staggered: result
	/// labels at 2.5 s, then the continue panel or exit at 5.5 s.
	/// </summary>
	private void symbolButtonPressed(UISubLabel btnLabel){
		string	first;
		string	second;
		string	third;
		int winPro = 40;
		int halfPro = 50;
		int roll = GlobatData.rndValue(1,100);
		int resultBase;

		// Holds the two unpicked labels in power, money, desire order; they later show the
		// outcomes that were not drawn.
		List<UISubLabel> restBtnList = new List<UISubLabel>();

		if(btnLabel != label_result_power){
			restBtnList.Add(label_result_power);
		} 
		if(btnLabel != label_result_money){
			restBtnList.Add(label_result_money);
		}
		if(btnLabel != label_result_desire){
			restBtnList.Add(label_result_desire);
		} 

		// change btn texture
		UITexture changeTexture = btnLabel.transform.parent.FindChild("btnTexture").GetComponent<UITexture>();
		changeTexture.mainTexture = btnLabel.transform.parent.GetComponent<UITextureBtn>().pressedImage;

		float waitForSec = 5.5f;
		
		//check result
		currentTurn++;
		resultBase = winPro;
		
		if(resultBase > roll){//win
			first = "x2";
			currentRewardValue = currentRewardValue * 2;
			gambleResultString = Localization.Get("UI_MsgGambleWin");
			// Past the last round the continue button is hidden and the message shows the final
			// reward.
			if(currentTurn > MAX_GAMBLE_ROUND){
				string msg = Localization.Get("UI_MsgGambleEnd");
				
				msg = msg.Replace("{reward}",currentRewardValue.ToString());
				label_continue_message.setTextContent(msg);
				continueBtn.SetActive(false);
			} else {
				label_continue_message.setTextContent(Localization.Get("UI_MsgGambleWinAsk"));
				continueBtn.SetActive(true);
			}
			Invoke("displayContinuePanel", waitForSec);
				
			second = "1/2";
			third = "Zero";
			resultSound = audio_manager.SoundList.gamble_result_double;
		} else if(resultBase + halfPro > roll){ // half
			first = "1/2";
			// The cast truncates, so 125 halves to 62 and 1 halves to 0.
			currentRewardValue = (int)(currentRewardValue * 0.5f);
			gambleResultString = Localization.Get("UI_MsgGambleLoseHalf");
			if(currentTurn > MAX_GAMBLE_ROUND){
				string msg = Localization.Get("UI_MsgGambleEnd");
				
				msg = msg.Replace("{reward}",currentRewardValue.ToString());
				label_continue_message.setTextContent(msg);
				continueBtn.SetActive(false);
			} else {
				label_continue_message.setTextContent(Localization.Get("UI_MsgGambleWinAsk"));
				continueBtn.SetActive(true);
			}
			Invoke("displayContinuePanel", waitForSec);
			
			second = "x2";
			third = "Zero";
			resultSound = audio_manager.SoundList.gamble_result_half;
		} else { // zero
			first = "Zero";
			currentRewardValue = 0;
			gambleResultString = Localization.Get("UI_MsgGambleLoseAll");
			// A zero result skips the continue panel and exits directly, paying out 0.
			Invoke("exitGamble", waitForSec);
			
			second = "1/2";
			third = "x2";
			resultSound = audio_manager.SoundList.gamble_result_zero;
		}
		
		// The buttons stay disabled until continueGamble, so no second pick can start while the
		// delayed callbacks are pending.
		disableSelectButton();

		btnLabel.setTextContent(first);
		btnLabel.setFontSize(120);
		
		// Odd and even rolls swap which unpicked button shows which leftover outcome, so their
		// positions vary between picks.
		if(roll%2 != 0){
			restBtnList[0].setTextContent(second);
			restBtnList[1].setTextContent(third);
		} else {
			restBtnList[1].setTextContent(second);
			restBtnList[0].setTextContent(third);
		}

		restBtnList[1].setFontSize(60);
		restBtnList[0].setFontSize(60);
		
		startShake();
		// Fires at 2.5 s, three seconds before the continue panel or exit at 5.5 s.
		Invoke("switchOnResultLabel", waitForSec - 3f);
	}

	private void startShake(){
		audio_manager.playUISoundClip(audio_manager.SoundList.gamble_symbol_shake);
		label_gambleMessage.text = Localization.Get("UI_MsgGambleGoodLuck");
		btn_power.GetComponent<TweenRotation>().enabled = true;
		btn_money.GetComponent<TweenRotation>().enabled = true;
		btn_desire.GetComponent<TweenRotation>().enabled = true;
	}
	
	/// <summary>
	/// Ends the shake. It shows the result labels and message, refreshes the reward text, stops the
	/// rotation tweens and zeroes each button's rotation so none stays tilted where its tween
	/// stopped. It then restores the normal textures swapped in on press and plays the sound chosen
	/// for the outcome.
	/// </summary>
	private void switchOnResultLabel(){
		switchBtnResultLabel(true);
		label_gambleMessage.text = gambleResultString;
		label_currentReward.text = currentRewardValue.ToString();
		
		btn_power.GetComponent<TweenRotation>().enabled = false;
		btn_money.GetComponent<TweenRotation>().enabled = false;
		btn_desire.GetComponent<TweenRotation>().enabled = false;
		
		btn_power.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		btn_money.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		btn_desire.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

		UITexture changeTexture = btn_power.transform.FindChild("btnTexture").GetComponent<UITexture>();
		changeTexture.mainTexture = btn_power.transform.GetComponent<UITextureBtn>().normalImage;

		changeTexture = btn_money.transform.FindChild("btnTexture").GetComponent<UITexture>();
		changeTexture.mainTexture = btn_money.transform.GetComponent<UITextureBtn>().normalImage;

		changeTexture = btn_desire.transform.FindChild("btnTexture").GetComponent<UITexture>();
		changeTexture.mainTexture = btn_desire.transform.GetComponent<UITextureBtn>().normalImage;

		audio_manager.playUISoundClip(resultSound);
	}
	
	/// <summary>
	/// true shows the three result labels and plays their scale tween forward. false hides them and
	/// rewinds the tween so the next reveal starts from the beginning.
	/// </summary>
	private void switchBtnResultLabel(bool sw){
		label_result_power.gameObject.SetActive(sw);
		label_result_money.gameObject.SetActive(sw);
		label_result_desire.gameObject.SetActive(sw);

		if(sw){
			label_result_power.transform.GetComponent<TweenScale>().PlayForward();
			label_result_money.transform.GetComponent<TweenScale>().PlayForward();
			label_result_desire.transform.GetComponent<TweenScale>().PlayForward();
		} else {
			label_result_power.transform.GetComponent<TweenScale>().ResetToBeginning();
			label_result_money.transform.GetComponent<TweenScale>().ResetToBeginning();
			label_result_desire.transform.GetComponent<TweenScale>().ResetToBeginning();
		}
	}
	
	private void displayContinuePanel(){
		panel_continueConfirm.PlayForward();
	}
	
	/// <summary>
	/// currentTurn already holds the upcoming round, so it equals MAX_GAMBLE_ROUND exactly when
	/// round 10 is next.
	/// </summary>
	public void continueGamble(){
		panel_continueConfirm.PlayReverse();
		enableSelectButton();
		switchBtnResultLabel(false);
		if(currentTurn == MAX_GAMBLE_ROUND){
			label_round.text = Localization.Get("UI_MsgGambleFinalRound");
		} else {
			label_round.text = Localization.Get("UI_MsgGambleRound") + currentTurn.ToString();
		}
	}
	
	
	public void exitGamble(){
		panel_continueConfirm.PlayReverse();
		switchBtnResultLabel(false);
		panel_Gamble.PlayReverse();
		// Pays out whatever remains, which is 0 after a zero result.
		GlobatData.addGold(currentRewardValue);
	
		restartConfirm.label_action.text = Localization.Get("evact_challenge");
		restartConfirm.label_title.setTextContent(Localization.Get("ShopItem_Gamble"));
		restartConfirm.label_message.text = "[000000]" + Localization.Get("UI_MsgGambleReStart") + "[-]";
		
		restartConfirm.btn_no.gameObject.SetActive(false);
		restartConfirm.btn_yes.gameObject.SetActive(false);
		restartConfirm.btn_option03.gameObject.SetActive(false);
		restartConfirm.btn_option04.gameObject.SetActive(false);
		
		restartConfirm.btn_option01.setBtnName(Localization.Get("OPTION_YES"));
		restartConfirm.btn_option02.setBtnName(Localization.Get("OPTION_NO"));
		// Callbacks are cleared before adding so repeated exits do not stack several restartYes or
		// restartNo handlers.
		restartConfirm.btn_option01.cbFunctionList.Clear();
		restartConfirm.btn_option02.cbFunctionList.Clear();
		restartConfirm.btn_option01.cbFunctionList.Add(restartYes);
		restartConfirm.btn_option02.cbFunctionList.Add(restartNo);
		restartConfirm.reorderBtn();
		
		restartConfirm.GetComponent<TweenAlpha>().PlayForward();
	}

	private void restartYes(){
		// Checked here so the restart dialog stays open when gold is short; gameStart checks again
		// before charging.
		if ( GlobatData.getGold() < 500 ) {
			GlobatData.displayIAPAskMessageDialog( 1 );
		} else {
			restartConfirm.GetComponent<TweenAlpha>().PlayReverse();
			panel_Gamble.PlayForward();
			gameStart();
		}
	}
	private void restartNo(){
		// Declining hands control back to the bar scene's main buttons.
		controlScript.enableMainButton();
		restartConfirm.GetComponent<TweenAlpha>().PlayReverse();
	}

}
