using UnityEngine;

/// <summary>
/// The typing effect on an event window's message label. The bar removes it before it sets a new
/// message, so the new text shows at once.
/// </summary>
public class typewriterEffectForEvent : MonoBehaviour {

	public void removeSelf(){
		Destroy(this);
	}
}
