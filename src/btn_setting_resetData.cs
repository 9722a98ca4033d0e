/*
 * On click, calls GlobatData.gameDataInit(true), then has the settings controller refresh its
 * music and sound buttons.
 */
using UnityEngine;

public class btn_setting_resetData : MonoBehaviour
{
	private sceneCtl_Setting controlScript;
	
	public btn_setting_resetData()
	{	
	}

	void Start()
	{
		// Looked up once in Start; OnClick relies on a controller being found on the object named
		// Camera.
		this.controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_Setting>();
	}
	
	void Update()
	{
	}
	
	void OnClick()
	{
		GlobatData.gameDataInit(true);
		this.controlScript.updateMusicSoundBtn();
	}
}
