/*
 * Confirms a map purchase using the currency that displayMapPanel recorded in iapFirstPage. If the
 * player has fewer than 1 gem or 10 shards, it opens the IAP prompt. Otherwise it plays the
 * purchase sound, silences the music and starts the scroll reveal.
 */
using UnityEngine;

public class sl_btn_buyMap : MonoBehaviour {

	public sceneCtl_BuyMap controlScript;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick() {
		if (GlobatData.gv().iapFirstPage == 0 && 1	> GlobatData.getGem ()) {
			GlobatData.displayIAPAskMessageDialog(GlobatData.gv().iapFirstPage);
			audio_manager.playUISoundClip(audio_manager.SoundList.UI_small_circle_button);
			return;
		}

		if (GlobatData.gv().iapFirstPage == 2 && 10	> GlobatData.getShard ()) {
			GlobatData.displayIAPAskMessageDialog(GlobatData.gv().iapFirstPage);
			audio_manager.playUISoundClip(audio_manager.SoundList.UI_small_circle_button);
			return;
		}

		if (GlobatData.gv().iapFirstPage != 0 && GlobatData.gv().iapFirstPage != 2) {
			Debug.LogError ("Buy Map type incorrect: GlobatData.gv ().iapFirstPage = " + GlobatData.gv ().iapFirstPage);
			return;
		}
		controlScript.playBuyMapSound ();
		audio_manager.stopBGM ();
		// Any pending resume is cancelled, so the shop music returns 16 seconds after the latest
		// purchase.
		CancelInvoke ("resumeBGM");
		Invoke ("resumeBGM", 16.0f);		
		controlScript.setScrollAnimateStart ();
	}

	public void resumeBGM() {
		audio_manager.playBGM (audio_manager.BGMList.BGM_SHOP_MENU);
	}
}
