/*
 * Swaps the child "btnTexture" between normalImage and pressedImage while its UITexture is
 * enabled; when it is disabled, the button itself grows to 1.1 scale while held.
 */
using UnityEngine;

public class UITextureBtn : MonoBehaviour {
    public Texture2D normalImage;
    public Texture2D pressedImage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnPress(bool isPressed) {
        // The child is looked up on every press and must exist under this exact name.
        UITexture btnTex = transform.FindChild("btnTexture").GetComponent<UITexture>();
        if (btnTex.enabled) {
            if (isPressed)
                btnTex.mainTexture = pressedImage;
            else
                btnTex.mainTexture = normalImage;
        } else {
            if (isPressed)
                  transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            else
                 transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
    }
}
