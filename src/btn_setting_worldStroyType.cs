using UnityEngine;

/// <summary>
/// World-story topic tab. Clicking it shows that topic's stories, and its two highlight sprites
/// are animated by their fill amounts.
/// </summary>
public class btn_setting_worldStroyType : MonoBehaviour {
    private const float spriteFillRate = 0.05f;

    public WorldStory.WorldStoryID storyType = WorldStory.WorldStoryID.STORY_TYPE_GOD;
    public ListView_WorldStory scrollView;
    public settingScreen_WorldStoryDetail storyDetail;
    private bool selectFlg;
    private bool unSelectFlg;

    private UISprite sprite1;
    private UISprite sprite2;

	// Use this for initialization
	void Start () {
        sprite1 = transform.FindChild("Sprite_On1").GetComponent<UISprite>();
        sprite2 = transform.FindChild("Sprite_On2").GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
	
        // Selecting empties the fill to 0, deselecting fills it back to 0.5, 0.05 per frame.
        if(selectFlg){
            sprite1.fillAmount -= spriteFillRate;
            sprite2.fillAmount -= spriteFillRate;

            if (sprite1.fillAmount <= 0 || sprite2.fillAmount <= 0)
            {
                selectFlg = false;
                sprite1.fillAmount = 0;
                sprite2.fillAmount = 0;
            }
        }

        if(unSelectFlg){
            sprite1.fillAmount += spriteFillRate;
            sprite2.fillAmount += spriteFillRate;

            if (sprite1.fillAmount >= 0.5 || sprite2.fillAmount >= 0.5)
            {
                unSelectFlg = false;
                sprite1.fillAmount = 0.5f;
                sprite2.fillAmount = 0.5f;
            }
        }

	}

    void OnClick(){
        // The story page is modal over the list: a tab switch closes an open page first, so its
        // Next and Previous never run over another topic's list.
        if (storyDetail.particleEffect.activeSelf)
            storyDetail.closeWorldStoryDetail();
        scrollView.setDisplayData(storyType);
    }

    public void setSelected(bool isSelect){
        selectFlg = isSelect;
        unSelectFlg = ! isSelect;
    }
}
