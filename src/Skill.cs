/*
 * Holds one rune-based skill: the rune, its level, six crystal ability values and cooldown timing.
 * Three static factories fill it from different sources: enhanced rune defaults for monsters, the
 * player's stored rune level and crystal percentages for players, or only rune and level for a
 * temporary skill.
 */
using UnityEngine;

public class Skill : System.Object{
	public Rune.RuneGameList r1;
	public int r1Lv;
	public float ability_red;
	public float ability_green;
	public float ability_purple;
	public float ability_white;
	public float ability_yellow;
	public float ability_blue;
	public float coolDownTotal;
	
	/// <summary>
	/// Both full factories start this equal to coolDownTotal.
	/// </summary>
	public float coolDownTotalTemp;
	public float coolDownCurrent;
 	
	public Skill(){}
	
	public static Skill getMonsterSkill(Rune.RuneGameList ID, int enhanceLV){
		Skill monsterSkill = new Skill();
		Rune rune = Rune.getEnhancedRune(ID, enhanceLV);
		
		monsterSkill.r1 = ID;
		monsterSkill.r1Lv = enhanceLV;
		
		monsterSkill.ability_red = rune.default_red;
		monsterSkill.ability_green = rune.default_green;
		monsterSkill.ability_purple = rune.default_purple;
		monsterSkill.ability_white = rune.default_white;
		monsterSkill.ability_yellow = rune.default_yellow;
		monsterSkill.ability_blue = rune.default_blue;

		// Looks up the same enhanced rune a second time just to read its cooldown.
		monsterSkill.coolDownTotal = Rune.getEnhancedRune(ID, enhanceLV).coolDown;
		monsterSkill.coolDownTotalTemp = monsterSkill.coolDownTotal;
		// Set to -1 for monsters, while the player factory leaves it at the float default 0.
		monsterSkill.coolDownCurrent = -1;
		
		
		return (monsterSkill);
	}
	
	public static Skill composePlayerSkill(Rune.RuneGameList r1){
		// The null-group placeholder yields no skill, so callers get null back.
		if(r1 == Rune.RuneGameList.RUNE_GROUP_0_NULL){return null;}
		
		Skill playerSkill = new Skill();
		playerSkill.r1 = r1;
		playerSkill.r1Lv = GlobatData.getRuneLv(r1);
		
		playerSkill.ability_red = GlobatData.getRuneCrystalPercentage(r1,GlobatData.crystalType.CRYSTAL_RED);
		playerSkill.ability_green = GlobatData.getRuneCrystalPercentage(r1,GlobatData.crystalType.CRYSTAL_GREEN);
		playerSkill.ability_purple = GlobatData.getRuneCrystalPercentage(r1,GlobatData.crystalType.CRYSTAL_PURPLE);
		playerSkill.ability_white = GlobatData.getRuneCrystalPercentage(r1,GlobatData.crystalType.CRYSTAL_WHITE);
		playerSkill.ability_yellow = GlobatData.getRuneCrystalPercentage(r1,GlobatData.crystalType.CRYSTAL_YELLOW);
		playerSkill.ability_blue = GlobatData.getRuneCrystalPercentage(r1,GlobatData.crystalType.CRYSTAL_BLUE);

		playerSkill.coolDownTotal = Rune.getPlayerRune( r1).coolDown;
		playerSkill.coolDownTotalTemp = playerSkill.coolDownTotal;
	
		return (playerSkill);
	}
	
	/// <summary>
	/// Only rune and level are set; ability values and all cooldown fields stay 0.
	/// </summary>
	public static Skill composeTempSkill(Rune.RuneGameList r1, int runeLV ){
		Skill temp = new Skill(){
			r1 = r1,
			r1Lv = runeLV
		};
		
		return (temp);
	}
}
