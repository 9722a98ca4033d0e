/*
 * Holds a character's level, combat stats, buff and debuff lists and six skill slots, and provides
 * static formulas that turn a level into max HP, hit rate, critical, dodge, blocking and the
 * experience needed to level up; the constructor sets no fields, so callers fill them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player
{
    const float BASE_HP = 50.0f;
    const float LEVEL_UP_HP = 8.0f;

    const float BASE_HITRATE = 11.0f;
    const float LEVEL_UP_HITRATE = 1.0f;

    const float BASE_CRITICAL = 5.0f;
    const float LEVEL_UP_CRITICA = 0.2f;

    const float BASE_DODGE = 11.0f;
    const float LEVEL_UP_DODGE = 1.0f;

    const float BASE_BLOCKING = 5.0f;
    const float LEVEL_UP_BLOCKING = 0.2f;

    const float LEVEL_UP_EXP = 100.0f;



    public float  level;
    public float  maxHp;
    public float  hp;
    public float  hitRate;
    public float  critical;
    public float  exp;   //经验
    public float  dodge;
    public float  blocking;

    public List<Buffer> buf;
    public List<Buffer> debuf;

    public Skill skill01 ;
    public Skill skill02 ;
    public Skill skill03 ;
    public Skill skill04 ;
    public Skill skill05 ;
    public Skill skill06 ;

// Properties --------------------------------
    public GlobatData.crystalType crystalType;
    public int additionPower;
    public Player()
    {
    }

    static public float getHpByLv(float lv)
    {

        if(lv == 0) 
        {
            return 30.0f;
        }

        // HP grows by a triangular amount, for example level 3 gives 50 + 8 * (2 * 3) / 2 = 74,
        // while level 1 gives the base of 50.
        return BASE_HP + LEVEL_UP_HP * ((lv-1) * lv) / 2;
    }

    static public float getHitRateByLv(float lv)
    {
        // Level 1 gives the base value, and each further level adds a fixed step, so level 10
        // gives 11 + 9 = 20.
        return BASE_HITRATE + LEVEL_UP_HITRATE * (lv-1);
    }

    static public float getCriticalByLv(float lv)
    {
        return BASE_CRITICAL + LEVEL_UP_CRITICA * (lv-1);
    }

    static public float getDodgebyByLv(float lv)
    {
        return BASE_DODGE + LEVEL_UP_DODGE * (lv-1);
    }

    static public float getBlockingByLv(float lv)
    {
        return BASE_BLOCKING + LEVEL_UP_BLOCKING * (lv-1);
    }

    static public int getLevelUpExp(float currentLV)
    {

        float level = currentLV;
        if (level == 0)
        {
            return 90;
        }

        // Level 1 gives 100 + 0.5 * (1 * 2 * 3) / 6 = 100.5, which is truncated to 100 below.
        float lvUpExp = (LEVEL_UP_EXP * level) + (.5f * (level * (level + 1) * (2 * level + 1))) / 6;

        float multiplier = 1;
        // Levels above 13 and below 19 get ×1.2, below 24 get ×1.4, below 29 get ×1.6, and levels
        // of 29 or more keep ×1.
        if(currentLV > 13 )      
        {
            if(currentLV < 19 )  
            {
                multiplier =1.2f;
            }else if(currentLV < 24 )
            {
                multiplier =1.4f;
            }else if(currentLV <  29)         
            {
                multiplier =1.6f;
            }
        }

        // The int cast truncates toward zero.
        return (int)(lvUpExp *multiplier);
    }
}
