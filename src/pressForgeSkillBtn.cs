/*
 * A forge skill button that swaps its child texture between the normal and pressed images while
 * held. On click, it asks the scene's rune forge controller to confirm levelling up its skill.
 */
using UnityEngine;

public class pressForgeSkillBtn : MonoBehaviour {
	public Texture2D normalImage;
	public Texture2D pressedImage;
	
	[HideInInspector]
	public UILabel label_skillName;
	
	public Skill playerSkill;
	
	private sceneCtl_runeForge controller;
	
	private void Awake ()
	{
		// The label is looked up in Awake because Unity runs every Awake before any Start, so the
		// forge controller's Start can already write the skill name here.
		label_skillName = transform.FindChild("Label_SkillName").GetComponent<UILabel>();
	}

	private void Start ()
	{
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_runeForge>();
	}

	private void Update ()
	{

	}

	private void OnPress(bool isPressed) 
	{
		UITexture _btnTexture = transform.FindChild("btnTexture").GetComponent<UITexture>();
		
		if(isPressed)
			_btnTexture.mainTexture = pressedImage;
		else
			_btnTexture.mainTexture = normalImage;
	}
	
	private void OnClick()
	{	
		controller.runeLevelUpconfirm(playerSkill);
	}
}
