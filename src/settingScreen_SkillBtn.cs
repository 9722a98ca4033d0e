/*
 * Controls one skill, loot or still-buffer button on the monster detail view;
 * settingScreen_MonsterCollectDetail fills in its fields. NGUI's OnPress swaps the icon between
 * the stored normal and pressed textures, and OnClick asks the detail view to describe the stored
 * skill.
 */
using UnityEngine;

public class settingScreen_SkillBtn : MonoBehaviour
{
    [HideInInspector]
    public Skill skill = null;
    [HideInInspector]
    public settingScreen_MonsterCollectDetail monsterCollectDetail = null;
    [HideInInspector]
    public Texture2D normalImage = null;
    [HideInInspector]
    public Texture2D pressedImage = null;  
    [HideInInspector]
    public bool isStillBufBtn = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnPress(bool isPressed)
    {
        // Still-buffer buttons skip the swap; the detail view sets their icon on a Texture_Icon
        // child instead.
        if (isStillBufBtn)
        {
            return;
        }

        UITexture btnTexture = transform.FindChild("btnTexture").GetComponent<UITexture>();

        if (btnTexture.enabled)
        {
            if (isPressed)
            {
                btnTexture.mainTexture = pressedImage;
            }
            else
            {
                btnTexture.mainTexture = normalImage;
            }
        }
    }



    void OnClick()
    {
        if (isStillBufBtn)
        {
            monsterCollectDetail.displaySkillDescription(skill);
            return;
        }

        UITexture btnTexture = transform.FindChild("btnTexture").GetComponent<UITexture>();

        // A disabled texture marks an empty skill slot, so the click is ignored.
        if (btnTexture.enabled)
        {
            monsterCollectDetail.displaySkillDescription(skill);
        }
    }
}
