/*
 * Category tab that asks the list view to show entries of its Rune.RuneGameList type when clicked,
 * and ignores clicks while the list is locked. setSelected drives an animation in Update.
 * Selecting drains both highlight sprites by 0.05 per frame down to 0, and deselecting fills them
 * back to 0.5, so either change takes ten frames from the other end.
 */
using UnityEngine;

/// <summary>
/// 根據卡片類型切換顯示的卡片
/// </summary>
public class playerSum_btnRuneType : MonoBehaviour {

	const float spriteFillRate = 0.05f;
	public Rune.RuneGameList type;
	public Monster.MonsterType monsterType;
	public ListView scrollView;
	bool selectFlg;
	bool unSelectFlg;
	UISprite sprite1;
	UISprite sprite2;

	void Start () {
		sprite1 = transform.FindChild("Sprite_On1").GetComponent<UISprite>();
		sprite2 = transform.FindChild("Sprite_On2").GetComponent<UISprite>();
	}

	void Update () {
		if(selectFlg){
			sprite1.fillAmount -= spriteFillRate;
			sprite2.fillAmount -= spriteFillRate;
			// Either sprite reaching the limit stops the animation and snaps both sprites to it,
			// which keeps them in step.
			if(sprite1.fillAmount <= 0 || sprite2.fillAmount <= 0){
				selectFlg = false;
				sprite1.fillAmount = 0;
				sprite2.fillAmount = 0;
			}
		}
		if(unSelectFlg){
			sprite1.fillAmount += spriteFillRate;
			sprite2.fillAmount += spriteFillRate;
			if(sprite1.fillAmount >= 0.5 || sprite2.fillAmount >= 0.5){
				unSelectFlg = false;
				sprite1.fillAmount = 0.5f;
				sprite2.fillAmount = 0.5f;
			}
		}
	
	}
	void OnClick(){
		if(scrollView.getListViewLock()){
			return;
		}
		scrollView.setDisplayData(type);
	}

	public void setSelected(bool isSelect){
		selectFlg = isSelect;
		unSelectFlg = !isSelect;
	}
}
