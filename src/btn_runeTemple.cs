/*
 * On click, selects this button unless it is already current: the controller clears the previous
 * selection, this highlight fades in, and a sound plays.
 */
using UnityEngine;

public class btn_runeTemple : MonoBehaviour {

	public TweenAlpha selectSprite;
	public int myBtnNumber;
	public sceneCtl_runeTemple controlScript;

	private void Start ()
	{
	}
	
	private void Update ()
	{
	}
	
	private void OnClick()
	{
		if(controlScript.checkCurrentBtnNumber() != myBtnNumber)
		{
			controlScript.disableCurrentBtn();
			selectSprite.PlayForward();
			controlScript.setCurrentBtnNumber(myBtnNumber);
			audio_manager.playUISoundClip(audio_manager.SoundList.Btn_god);
		}
	}
}
