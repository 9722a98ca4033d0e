/*
 * Holds one monster's identifier and rank, both filled in by the constructor.
 */
using UnityEngine;

public class MissionMonster 
{
    public Monster.MonsterList monsterID;
    public Monster.MonsterRank monsterRank;

    public MissionMonster(Monster.MonsterList ID, Monster.MonsterRank rank)
    {
        monsterID = ID;
        monsterRank = rank;
    }
}
