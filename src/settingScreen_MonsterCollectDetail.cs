/*
 * Shows one collected monster in the collection's detail view, with its skills and loot, and can
 * start a test fight. listView.runeItemArray holds monster IDs in list order, and currentIdx
 * points into it. nextMonImage and preMonImage move the index with wraparound, skipping
 * uncollected entries. setMondterDetail then redraws everything for that index. The skill,
 * still-buffer and loot buttons get settingScreen_SkillBtn controllers that point back here, so
 * their clicks return through displaySkillDescription.
 */
using UnityEngine;
using System.Collections.Generic;

public class settingScreen_MonsterCollectDetail : MonoBehaviour
{
    /// <summary>
    /// Its runeItemArray supplies the monster IDs that currentIdx indexes.
    /// </summary>
    public ListView_MonsterCollect listView;
    public int currentIdx = 0;
    public UITexture texture_monster;
    public UILabel label_hp;
    public GameObject[] skillButtons;
    public GameObject[] lootButtons;
    public GameObject[] lootContainers;
    public GameObject stillBufBtn;
    public UISubLabel label_monsterName;
    public UISubLabel label_monsterType;
    public UISprite monsterCrystalSprite;
    public UISubLabel label_ab_hitRate;
    public UISubLabel label_ab_dodge;
    public UISubLabel label_ab_critical;
    public UISubLabel label_ab_block;
    public GameObject skillDescriptionLayer;

    public UISubLabel rune_ability_Red;
    public UISubLabel rune_ability_Green;
    public UISubLabel rune_ability_Purple;
    public UISubLabel rune_ability_White;
    public UISubLabel rune_ability_Yellow;
    public UISubLabel rune_ability_Blue;
    public UISubLabel rune_ability_Effect;
    public UISubLabel label_description;

    /// <summary>
    /// The shown monster's six skill slots, in order; a null entry marks an empty slot.
    /// </summary>
    private List<Skill> skillArray = new List<Skill>();

	// Use this for initialization
	void Start () {
    }
	
    public void nextMonImage()
    {
        Monster monster;
        do
        {
            // The index wraps past the end: with 5 entries, index 4 steps to 5 and becomes 0.
            // Stepping continues until it lands on a monster the player has collected.
            currentIdx++;
            if (currentIdx == listView.runeItemArray.Count)
            {
                //	回到列表第一個魔物
                currentIdx = 0;
            }
            monster = Monster.getMonsterByID(listView.runeItemArray[currentIdx], false);

        } while (! GlobatData.checkHaveMonsterCollect(monster.ID));
        setMondterDetail(currentIdx);
        
    }

    public void preMonImage()
    {
        Monster monster;
        do
        {
            // The reverse of nextMonImage: stepping below 0 wraps to the last entry.
            currentIdx--;
            if (currentIdx < 0)
            {
                //	回到列表最後一個魔物
                currentIdx = listView.runeItemArray.Count - 1;
            }
            monster = Monster.getMonsterByID(listView.runeItemArray[currentIdx], false);

        } while (!GlobatData.checkHaveMonsterCollect(monster.ID));
        setMondterDetail(currentIdx);
    }

    public void displayDescription()
    {
        // Toggling both tweens swaps between the monster picture and its text description.
        texture_monster.transform.GetComponent<TweenAlpha>().Toggle();
        label_description.transform.GetComponent<TweenAlpha>().Toggle();
    }

    public void setMondterDetail(int currentArrayIdx)
    {
        // The index is stored first, so later browsing and testCombat start from this monster.
        currentIdx = currentArrayIdx;
        Monster monster = Monster.getMonsterByID(listView.runeItemArray[currentIdx],false);
        //	NEW 移除
        GlobatData.removeNewMonsterCollect(listView.runeItemArray[currentIdx]);
        label_monsterName.setTextContent(monster.name);
        label_monsterType.setTextContent(Monster.getMonsterTypeString(monster.Type) + " － " + monster.subTypeName);
        monsterCrystalSprite.spriteName = Monster.getMonsterCrystalString(monster.crystalType);
        // HP is shown at full, as max over max.
        label_hp.text = monster.maxHp.ToString() + "/" + monster.maxHp.ToString();
        label_ab_hitRate.setTextContent(monster.hitRate.ToString("F1") + "%");
        label_ab_dodge.setTextContent(monster.dodge.ToString("F1") + "%");
        label_ab_critical.setTextContent(monster.critical.ToString("F1") + "%");
        label_ab_block.setTextContent(monster.blocking.ToString("F1") + "%");

        string fileName = GlobatData.getMonsterImage(monster);
        Texture2D loadtexture = (Texture2D)Resources.Load(fileName, typeof(Texture2D));
        // Fits the picture into a 600 by 340 box without enlarging it. A 1200x400 texture gives
        // rates 0.5 and 0.85, uses 0.5, and becomes 600x200. A 300x200 texture gets min(2, 1.7),
        // capped to 1, and keeps its size.
        float widthRate = 600f / loadtexture.width;
        float heightRate = 340f / loadtexture.height;
        float rate = Mathf.Min(widthRate, heightRate);
        if (rate > 1)
        {
            rate = 1;
        }
        // The int casts truncate, so fractional sizes round down.
        int destWidth = (int)(loadtexture.width * rate);
        int destHeight = (int)(loadtexture.height * rate);
        texture_monster.mainTexture = loadtexture;
        texture_monster.SetDimensions(destWidth, destHeight);

        // The description key is the monster key with _D appended; the appearance line uses NGUI
        // [sub] and [b] markup.
        label_description.setTextContent(Localization.Get(monster.keyname + "_D") + "\n"
            + "[sub][b]" + Localization.Get("MONSTER_APPEAR") + monster.appearLocation + "[/b][/sub]");

        // setButton reads this list by button index, so skillButtons must not have more than these
        // six entries.
        skillArray.Clear();
        skillArray.Add(monster.skill01);
        skillArray.Add(monster.skill02);
        skillArray.Add(monster.skill03);
        skillArray.Add(monster.skill04);
        skillArray.Add(monster.skill05);
        skillArray.Add(monster.skill06);
        setButton();

         // The still-buffer button appears only for monsters that have a still buffer. Its flag
         // makes the controller skip the press-image swap and always open the description.
         if(monster.stillBuffer != Rune.RuneGameList.EMPTY){
            stillBufBtn.SetActive(true);
            Skill tempBufSkill = Skill.composeTempSkill(monster.stillBuffer, 1);
                 
            settingScreen_SkillBtn btn = stillBufBtn.GetComponent<settingScreen_SkillBtn>();
            btn.skill = tempBufSkill;
            btn.monsterCollectDetail = this;
            btn.isStillBufBtn = true;
            Buffer buffer = Buffer.setStillBufferParameter(monster.stillBuffer, monster.stillBufferLv);
            string buttonImage = GlobatData.getRunePressedImage(buffer.ID);
            UITexture btnTexture = stillBufBtn.transform.FindChild("Texture_Icon").GetComponent<UITexture>();
            UISprite coolDownSprite = stillBufBtn.transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();
            
            // A buffer marked isStillBuffer uses the normal rune icon and the collect image;
            // otherwise the button uses the pressed icon and the cooldown image.
            if (buffer.isStillBuffer)
            {
                buttonImage = GlobatData.getRuneImage(buffer.ID);
            }
            Texture2D loadTexture = (Texture2D)Resources.Load(buttonImage, typeof(Texture2D));
            btnTexture.mainTexture = loadTexture;

            string coolDownImage = GlobatData.getRuneCoolDownImage(buffer.ID);
            if (buffer.isStillBuffer)
            {
                coolDownImage = GlobatData.getRuneCollectImage(buffer.ID);
            }
            Texture2D coolDownTexture = (Texture2D)Resources.Load(coolDownImage, typeof(Texture2D));
            Texture2D[] textures = new Texture2D[] { coolDownTexture };
            // The single overlay texture is packed into a new 256x256 atlas with 1 pixel of
            // padding. A new transparent material carrying that atlas is set as the material of
            // the cooldown sprite's atlas.
            Texture2D atlasTexture = new Texture2D(256, 256);
            atlasTexture.PackTextures(textures, 1, 256);
            Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
            mat.mainTexture = atlasTexture;
            coolDownSprite.atlas.spriteMaterial = mat;
            // Still buffers show the overlay fully filled at 80% scale; other buffers show it
            // empty at full scale.
            if (buffer.isStillBuffer)
            {
                coolDownSprite.fillAmount = 1;
                coolDownSprite.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            else
            {
                coolDownSprite.transform.localScale = new Vector3(1, 1, 1);
                coolDownSprite.fillAmount = 0;
            }
         }
        else {
            stillBufBtn.SetActive(false);
        }

        // j walks lootButtons and lootContainers together, so lootContainers needs an entry for
        // every button that receives a loot rune. Buttons beyond the loot count are hidden.
        int j = 0;
        List<Rune.RuneGameList> lootArray = Monster.getMonsterLoot(monster.ID, true);
        foreach (GameObject btn in lootButtons) {
            if(lootArray.Count > j){
                Skill tempSkill = Skill.composeTempSkill(lootArray[j],1);
                settingScreen_SkillBtn btnCtl = btn.GetComponent<settingScreen_SkillBtn>();
                UITexture btnTexture = btn.transform.FindChild("btnTexture").GetComponent<UITexture>();
                Debug.Log("loot = " + tempSkill.r1);
                string buttonImage = GlobatData.getRuneImage(tempSkill.r1);
                btnCtl.normalImage = (Texture2D)Resources.Load(buttonImage, typeof(Texture2D));
                buttonImage = GlobatData.getRunePressedImage(tempSkill.r1);
                btnCtl.pressedImage = (Texture2D)Resources.Load(buttonImage, typeof(Texture2D));
                btnTexture.mainTexture = btnCtl.normalImage;
                // Loot runes the player does not own are dimmed to half alpha.
                if (!GlobatData.checkHaveRuneGem(tempSkill.r1))
                {
                    lootContainers[j].GetComponent<UIWidget>().alpha = 0.5f;
                }
                else
                {
                    lootContainers[j].GetComponent<UIWidget>().alpha = 1f;
                }
                btnCtl.skill = tempSkill;
                btnCtl.monsterCollectDetail = this;
                btn.SetActive(true);
            }
            else{
                btn.SetActive(false);
            }
            j++;
        }
    }

    public void setButton()
    {
        for (int i = 0; i < skillButtons.Length; i++)
        {
            setButtonIcon(i, skillArray[i]);
        }
    }

    private void setButtonIcon(int btnNum, Skill skill)
    {
        GameObject btn = skillButtons[btnNum];
        settingScreen_SkillBtn btnCtl = btn.GetComponent<settingScreen_SkillBtn>();
        UITexture btnTexture = btn.transform.FindChild("btnTexture").GetComponent<UITexture>();
        // An empty slot only disables the texture. The controller keeps its previous skill and
        // images, but settingScreen_SkillBtn ignores presses and clicks while the texture is
        // disabled.
        if (skill == null)
        {
            Debug.Log("skill = null");
            btnTexture.enabled = false;
            return;
        }
        Debug.Log("skill = " + skill.r1);
        btnTexture.enabled = true;
        string buttonImage = GlobatData.getRuneImage(skill.r1);
        btnCtl.normalImage = (Texture2D)Resources.Load(buttonImage, typeof(Texture2D));
        buttonImage = GlobatData.getRunePressedImage(skill.r1);
        btnCtl.pressedImage = (Texture2D)Resources.Load(buttonImage, typeof(Texture2D));
        btnTexture.mainTexture = btnCtl.normalImage;
        btnCtl.skill = skill;
        btnCtl.monsterCollectDetail = this;
    }

    public void displaySkillDescription(Skill skill)
    {
        string buttonImage;
        TweenAlpha descriptionLayer = skillDescriptionLayer.GetComponent<TweenAlpha>();
        UITexture btnTexture = skillDescriptionLayer.transform.FindChild("Texture_Runeicon").GetComponent<UITexture>();
        UILabel skillNameLabel = skillDescriptionLayer.transform.FindChild("Label_RuneName").GetComponent<UILabel>();
        UILabel skillDescriptionLabel = skillDescriptionLayer.transform.FindChild("Label_Description").GetComponent<UILabel>();
        UILabel skillTypeLabel = skillDescriptionLayer.transform.FindChild("Label_Type").GetComponent<UILabel>();
        Transform costSpriteObject = skillDescriptionLayer.transform.FindChild("Sprite_Cost");
        UILabel costLabel = costSpriteObject.FindChild("Label_Cost").GetComponent<UILabel>();
        Transform coolDownSpriteObject = skillDescriptionLayer.transform.FindChild("Sprite_Cooldown");
        UILabel coolDownLabel = coolDownSpriteObject.FindChild("Label_Cooldown").GetComponent<UILabel>();
        Transform equipIconContainer = skillDescriptionLayer.transform.FindChild("Container_Ability");
        // The rune is built at the skill's level, so the name, cost and cooldown shown match that
        // level.
        Rune tempRune = Rune.getEnhancedRune(skill.r1, skill.r1Lv);
        buttonImage = GlobatData.getRuneCollectImage(skill.r1);
        btnTexture.mainTexture = (Texture2D)Resources.Load(buttonImage, typeof(Texture2D));
        skillNameLabel.text = tempRune.name;
        skillDescriptionLabel.text = Rune.runeDescription(skill.r1, skill.r1Lv, false);
        skillTypeLabel.text = Rune.runeClassName(skill.r1) + " - " + Rune.runeTypeName(tempRune);
        // Cost and cooldown are switched on, and the equip-ability container switched off, on
        // every call.
        costSpriteObject.gameObject.SetActive(true);
        coolDownSpriteObject.gameObject.SetActive(true);
        costLabel.text = tempRune.cost.ToString();
        coolDownLabel.text = tempRune.coolDown.ToString("F1");
        equipIconContainer.gameObject.SetActive(false);

        // Each colour shows the skill's percentage for that ability (15 shows as 15%), and its
        // Label_sub child is switched on below.
        rune_ability_Red.setTextContent(skill.ability_red.ToString() + "%");
        rune_ability_Green.setTextContent(skill.ability_green.ToString() + "%");
        rune_ability_Purple.setTextContent(skill.ability_purple.ToString() + "%");
        rune_ability_White.setTextContent(skill.ability_white.ToString() + "%");
        rune_ability_Yellow.setTextContent(skill.ability_yellow.ToString() + "%");
        rune_ability_Blue.setTextContent(skill.ability_blue.ToString() + "%");

        
  
        rune_ability_Red.transform.FindChild("Label_sub").gameObject.SetActive(true);
        rune_ability_Green.transform.FindChild("Label_sub").gameObject.SetActive(true);
        rune_ability_Purple.transform.FindChild("Label_sub").gameObject.SetActive(true);
        rune_ability_White.transform.FindChild("Label_sub").gameObject.SetActive(true);
        rune_ability_Yellow.transform.FindChild("Label_sub").gameObject.SetActive(true);
        rune_ability_Blue.transform.FindChild("Label_sub").gameObject.SetActive(true);
        rune_ability_Effect.setTextContent(Rune.getAbilityEffect(tempRune));
        
        descriptionLayer.PlayForward();
    }

    public void closeWorldStoryDetail()
    {
        // Closing only refreshes the list view; any NEW marks were already cleared by
        // setMondterDetail while browsing.
        listView.refreshItem();
    }

    public void testCombat()
    {
        // The test fight uses the monster at currentIdx, fetched again by ID with true as the
        // second argument. The player starts at playerHP, and isTestCombat is set before the
        // switch to the combat scene.
        GlobatData.gv().isTestCombat = true;
        Monster monster = Monster.getMonsterByID(listView.runeItemArray[currentIdx], false);
        GlobatData.gv().combatEnemy = Monster.getMonsterByID(monster.ID, true);
        GlobatData.gv().adventure_HP = GlobatData.playerHP();
        string scene = GlobatData.getSceneName(GlobatData.sceneList.scene_CombatScreen);
        GlobatData.setLevelTranslation(0f, 0f, 0.5f, scene);
    }
}
