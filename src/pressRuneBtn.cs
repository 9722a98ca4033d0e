/*
 * Drives one rune slot button. A press swaps its texture, or enlarges the button when the texture
 * is disabled. A click stores the slot and its rune on the camera's controller, rebuilds the list
 * view's in-use runes from the other slots, unlocks the list and clears its display. Start must
 * have run before any click.
 */
using UnityEngine;


public class pressRuneBtn : MonoBehaviour
{
	public ListView scrollView;
	public int btnNum;
	public Camera controlcamera;
	public Texture2D normalImage;
	public Texture2D pressedImage;
	
	private sceneCtl_characterSum controlScript;
	// Use this for initialization
	void Start ()
	{
		controlScript = controlcamera.GetComponent<sceneCtl_characterSum>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnPress(bool isPressed)
	{
		UITexture btnTexture = transform.FindChild("btnTexture").GetComponent<UITexture>();
		if(btnTexture.enabled)
		{
			if(isPressed)
			{
				btnTexture.mainTexture = pressedImage;
			}
			else
			{
				btnTexture.mainTexture = normalImage;
			}
		}
		else
		{
			if(isPressed)
			{
				// Scaled up by 10% while held and reset to 1 on release.
				transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
			}
			else
			{
				transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			}
		}
	}
	
	void OnClick()
	{
		controlScript.selectedBtn = (uint)this.btnNum;
		controlScript.selectedRune = GlobatData.getPlayerSkill((uint)this.btnNum);
		
		
		scrollView.clearInUsedRune();
		// This covers slots 1 to 6 and skips the clicked one, so clicking slot 3 adds the
		// non-empty runes of slots 1, 2, 4, 5 and 6.
		for(uint i = 1; i <= 6; ++i)
		{
			Rune.RuneGameList rune = GlobatData.getPlayerSkill(i);
			if(i == this.btnNum)
				continue;
			if(rune != Rune.RuneGameList.RUNE_GEM_NONE)
				scrollView.addInUsedRune(rune);
		}
		scrollView.setListViewLock(false);
		scrollView.setDisplayData(Rune.RuneGameList.RUNE_GEM_NONE);

		controlScript.switchTypeButton(true);
	}
}
