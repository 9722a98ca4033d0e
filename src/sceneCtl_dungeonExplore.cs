using UnityEngine;

/// <summary>
/// Exploration scene controller ("Adventure"). Holds only what the scene's scripts call: the pause
/// flag read by the background and the close of the event window.
/// </summary>
public class sceneCtl_dungeonExplore : MonoBehaviour {

	public eventOptionPanel eventWindow;

	// While true, taps on the scrolling background give nothing.
	public bool isPause = false;

	/// <summary>
	/// Fades the event window out, as the bar's close does; the option buttons keep their lists.
	/// </summary>
	public void closeEventDisplay()
	{
		eventWindow.GetComponent<TweenAlpha>().PlayReverse();
	}
}
