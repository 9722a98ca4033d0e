using UnityEngine;

/// <summary>
/// Tween that moves its object by the offset "to", counted from the local position the object
/// had when the tween first ran; factor 0 is that spot and factor 1 is that spot plus "to".
/// </summary>
public class TweenByPosition : UITweener {

	public Vector3 to;

	private bool	originSet = false;
	private Vector3	origin;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		if (!originSet) {
			origin = transform.localPosition;
			originSet = true;
		}
		transform.localPosition = origin + to * factor;
	}
}
