/*
 * Steps a guide dialog through three messages, picking text and icon from GlobatData's
 * gameGuide_RuneEnhance flag. When the flag is set it shows MSG015, MSG016 and MSG024 with the
 * shard icon; otherwise it shows MSG025, MSG026 and MSG027 with the rune icon. clickNextBtn lets
 * the first pressNextBtn advance once; the second press shows the last message and swaps the next
 * button for the close button. pressCloseBtn hides the dialog and shows the hint container.
 */
using UnityEngine;

public class ds_guidePanel : MonoBehaviour {

	public UILabel label_guideMessage;
	public GameObject nextBtn;
	public GameObject closeBtn;
	public GameObject messageDialog;
	public GameObject hintContainer;
	public GameObject shardIcon;
	public GameObject runeIcon;
	
	private bool clickNextBtn = false;
	
	// Use this for initialization
	void Start () {
		if(GlobatData.gv().gameGuide_RuneEnhance)
		{
			label_guideMessage.text = Localization.Get("GAME_GUIDE_MSG015");
			shardIcon.SetActive(true);
		}
		else
		{
			label_guideMessage.text = Localization.Get("GAME_GUIDE_MSG025");
			runeIcon.SetActive(true);
		}
	}
	
	public void pressNextBtn()
	{
		if(!clickNextBtn)
		{
			if(GlobatData.gv().gameGuide_RuneEnhance)
			{
				label_guideMessage.text = Localization.Get("GAME_GUIDE_MSG016");
			}
			else
			{
				label_guideMessage.text = Localization.Get("GAME_GUIDE_MSG026");
			}
			
			clickNextBtn = true;
		}
		else
		{
			if(GlobatData.gv().gameGuide_RuneEnhance)
			{
				label_guideMessage.text = Localization.Get("GAME_GUIDE_MSG024");
			}
			else
			{
				label_guideMessage.text = Localization.Get("GAME_GUIDE_MSG027");
			}
			
			nextBtn.SetActive(false);
			closeBtn.SetActive(true);
		}
	}
	
	public void pressCloseBtn()
	{
		this.messageDialog.SetActive(false);
		hintContainer.SetActive(true);
	}
	
	public void pressCharBtn()
	{
		DestroyObject(this.transform.gameObject, 1.0f);
	}
}
