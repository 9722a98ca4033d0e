using UnityEngine;

public class btnBrightEffect : MonoBehaviour {
    public UIAtlas defaultAtlas;
    public UIAtlas brightAtlas;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Shows brightAtlas while held and restores defaultAtlas on release; needs a UISprite here.
    /// </summary>
    void OnPress(bool isPressed) {
        UISprite btnSp = GetComponent<UISprite>();
        if (isPressed)
            btnSp.atlas = brightAtlas;
        else
            btnSp.atlas = defaultAtlas;
    }
}
