// Logo: the first scene. The logo's animation, the first-start language panel and the move on to the title.
using UnityEngine;

public static partial class SceneTable
{
	static partial void Logo(GameObject camera, GameObject root)
	{
		sceneCtl_Logo ctl = camera.AddComponent<sceneCtl_Logo>();
		ctl.logoBG.SetActive(false);
		ctl.languageSelectPanel.SetActive(false);
		ctl.label_headphoneContainer.SetActive(false);
		ctl.label_headphone.transform.SetParent(ctl.label_headphoneContainer.transform, false);
		ctl.logo.enabled = false;
		ctl.logo.from = 0;

		// the logo animation's events: the logo and the headphone notice
		TweenAlpha intro = Engine.Placeholder("LogoAnimation", root.transform).AddComponent<TweenAlpha>();
		intro.duration = 0.5f;
		intro.onFinished.Add(new EventDelegate(ctl, "enableLogo"));
		intro.onFinished.Add(new EventDelegate(ctl, "enableHeadphoneMessage"));

		// once the notices show, the title follows
		ctl.label_IAPWarning.SetActive(false);
		levelTransferAutomatically next = ctl.label_IAPWarning.AddComponent<levelTransferAutomatically>();
		next.transferDelay = 5f;
		next.levelToTransfer = GlobatData.sceneList.scene_GameName;
		next.stopBGM = false;

		// the language buttons
		string[] names = { "Btn_TChinese", "Btn_SChinese", "Btn_English" };
		string[] languages = { "繁中", "简中", "English" };
		for (int i = 0; i < names.Length; i++) {
			GameObject btn = Engine.Placeholder(names[i], ctl.languageSelectPanel.transform);
			btn.AddComponent<setLanguage>().language = languages[i];
			btn.AddComponent<UILabel>().text = languages[i];
		}
	}
}
