/*
 * Animates the two highlight sprites of a rune-shop category button and passes clicks on to the
 * shop list. setSelected arms exactly one of two flags. Each frame, Update steps both sprites'
 * fill by 0.05: down to 0 while selected, or up to 0.5 while not. It then clamps the fill and
 * clears the flag. OnClick asks the list view to show this button's rune type.
 */
using UnityEngine;

public class btn_sl_runeShopType : MonoBehaviour {
    private const float spriteFillRate = 0.05f;

    public Rune.RuneGameList runeType = Rune.RuneGameList.EMPTY;
    public ListView_RuneShop scrollView;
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
	
        if(selectFlg){
            sprite1.fillAmount -= spriteFillRate;
            sprite2.fillAmount -= spriteFillRate;

            // Going from 0.5 to 0 takes about ten steps, and float drift can carry the last step
            // past the bound, so the fill is clamped to the exact value.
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
        scrollView.setDisplayData(runeType);
    }

    public void setSelected(bool isSelect){
        selectFlg = isSelect;
        unSelectFlg = ! isSelect;
    }
}
