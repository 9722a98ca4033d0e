/*
 * Builds the rune stock a store offers and keeps it in four category lists held on
 * GlobatData.gv(). initRuneTypeArray picks candidate runes, either those unlocked by the player's
 * level or one random rune from each of four category pools for a black market. It then clears and
 * refills the four lists, skipping runes the player already owns. getRuneTypeArray hands out one
 * of those lists by rune group, so it reflects the most recent initRuneTypeArray call.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreList{
	/// <summary>
	/// Selects the candidate source in initRuneTypeArray; any other value falls back to the
	/// level-based stock.
	/// </summary>
	public enum StoreListEnum{
		Store001 = 0,
		Store_BlackMarket01,
		Store_BlackMarket02
	}
	
	/// <summary>
	/// The level tiers are cumulative: getStoreByLV always includes this tier and adds each later
	/// tier once the player's level reaches its number.
	/// </summary>
	public static Rune.RuneGameList [] Store_LV0 = new Rune.RuneGameList []{
		Rune.RuneGameList.RUNE_RECOVERY_DIS_AD_MINOR,				//minor holy
		Rune.RuneGameList.RUNE_HEAL_HEL_HERB,						//minor heal
		Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE,					//hide
		Rune.RuneGameList.RUNE_BUFFER_DIR_SK_CONCENTRATE,			//concentrate
		Rune.RuneGameList.RUNE_DEBUFFER_DCN_WEAK,					//weaken
		Rune.RuneGameList.RUNE_DEBUFFER_DIR_DECEPTION				//deception
	};
	
	public static Rune.RuneGameList [] Store_LV5 = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE,					//knife
		Rune.RuneGameList.RUNE_ATTACK_DMG_MG_FIRE_SPEAR,			//fire spear
		Rune.RuneGameList.RUNE_RECOVERY_DIS_AD_LESSER,				//lesser holy
		Rune.RuneGameList.RUNE_RECOVERY_DIS_CU_LESSER,				//lesser remedy
		Rune.RuneGameList.RUNE_BUFFER_DCN_AM_LEATHER_ARMOR,			//leather armor
		Rune.RuneGameList.RUNE_BUFFER_DIR_SK_DEFEND					//defend
	};
	public static Rune.RuneGameList [] Store_LV10 = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_RAPIER,				//rapier
		Rune.RuneGameList.RUNE_ATTACK_EFT_SK_SHIELD_BREAK,			//shield break
		Rune.RuneGameList.RUNE_BUFFER_DCN_MAM_SPELLFIELD,			//spellfield
	};
	public static Rune.RuneGameList [] Store_LV15 = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_MG_ICE_LANCE,				//ice lance
		Rune.RuneGameList.RUNE_ATTACK_DMG_FIREBALL,					//fire ball
		Rune.RuneGameList.RUNE_RECOVERY_DIS_AD_MEDIUM,				//medium holy
		Rune.RuneGameList.RUNE_RECOVERY_DIS_CU_MEDIUM,				//medium remedy
		Rune.RuneGameList.RUNE_BUFFER_DCN_AM_CHAIN_ARMOR,			//chain armor
		Rune.RuneGameList.RUNE_BUFFER_DCN_SK_BLESS					//bless
	};
	public static Rune.RuneGameList [] Store_LV20 = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_IRON_SWORD,			//iron sword
		Rune.RuneGameList.RUNE_MON_BUFFER_DIR_BONE_SHIELD,			//bone shield
		Rune.RuneGameList.RUNE_DEBUFFER_BUF_ENERGY_INVERT,			//energy invert
	};
	public static Rune.RuneGameList [] Store_LV25 = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_MG_LIGHT_SPEAR,			//light spear
		Rune.RuneGameList.RUNE_MON_BUFFER_OTH_DELAYED_PAIN			//delayed pain
	};
	
	public static Rune.RuneGameList [] Store_LV30 = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SCIMITAR,				//scimitar
		Rune.RuneGameList.RUNE_ATTACK_DMG_MG_ROCK_BLADE				//rock blade
	};

	/// <summary>
	/// Black market 1 pools: one entry is drawn from each of these four, in attack, recovery,
	/// buffer, debuffer order.
	/// </summary>
	public static Rune.RuneGameList [] Store_BlackMarket_Attack = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD,			//short sword
		Rune.RuneGameList.RUNE_MON_ATTACK_DMG_GHOST_TOUCH,			//touch
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SLASH,					//slash
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_POWER_ATTACK,			//power attack
		Rune.RuneGameList.RUNE_ATTACK_EFT_SK_AIM_ATTACK,			//aim attack
		Rune.RuneGameList.RUNE_ATTACK_EFT_SK_INTERRUPT,				//interrupt
	};
	public static Rune.RuneGameList [] Store_BlackMarket_Recovery = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_RECOVERY_DIS_RESTORE,				//restore
		Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS,				//heal wounds
	};
	public static Rune.RuneGameList [] Store_BlackMarket_Buffer = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_BUFFER_OTH_GUARDING,					//guarding
		Rune.RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT,				//excitement
		
	};
	public static Rune.RuneGameList [] Store_BlackMarket_Debuffer = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP,				//spike trap
		Rune.RuneGameList.RUNE_DEBUFFER_DIR_DEFENSE_BREAK,			//defense break
		Rune.RuneGameList.RUNE_DEBUFFER_OTH_SLOW,					//slow
		Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION,				//corruption
		Rune.RuneGameList.RUNE_DEBUFFER_BUF_RETRIBUTION,			//retribution
		Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_POISON,		//minor poison
	};
	
	/// <summary>
	/// Black market 2 pools, drawn from in the same way as the first market's four.
	/// </summary>
	public static Rune.RuneGameList [] Store_BlackMarket2_Attack = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_LONG_SWORD,			//long sword
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_BOARD_SWORD,			//board sword
		Rune.RuneGameList.RUNE_ATTACK_DMG_MG_FROST_BOLT,			//frost bolt
		Rune.RuneGameList.RUNE_ATTACK_DMG_MG_ENERGY_ARROW,			//energy arrow
		Rune.RuneGameList.RUNE_ATTACK_DMG_UNDEAD_SLASH,				//undead slash
		Rune.RuneGameList.RUNE_ATTACK_DMG_WP_POISON_DAGGER,			//poison dagger
		
	};
	
	public static Rune.RuneGameList [] Store_BlackMarket2_Recovery = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_RECOVERY_DIS_DISPEL,					//dispel
		Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_POTION,				//healing potion
	};
	public static Rune.RuneGameList [] Store_BlackMarket2_Buffer = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_BUFFER_OTH_FOCUS,					//focus
		Rune.RuneGameList.RUNE_BUFFER_DAP_REGENERATE,				//regenerate
		Rune.RuneGameList.RUNE_BUFFER_DAP_HASTE,					//haste
		Rune.RuneGameList.RUNE_BUFFER_DAP_ATTACK_ABSORPTION,		//attack absorption
	};
	public static Rune.RuneGameList [] Store_BlackMarket2_Debuffer = new Rune.RuneGameList[]{
		Rune.RuneGameList.RUNE_DEBUFFER_DUR_DRAIN_LIFE,				//drain life
		Rune.RuneGameList.RUNE_DEBUFFER_DUR_BLADE_TRAP,				//blade trap				
		Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON,		//lesser poison
		Rune.RuneGameList.RUNE_PLAYER_DEBUFFER_DIR_FLARE,			//flare
		Rune.RuneGameList.RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY,		//broken body
	};
	
	/// <summary>
	/// Fills the four gv() store lists for the given store type. The lists are cleared first, so
	/// each call replaces the previous stock instead of appending to it.
	/// </summary>
	public static void initRuneTypeArray(StoreList.StoreListEnum type){
		// Four slots, one per category, for the black markets; the level-based cases replace this
		// array with one of any length.
		Rune.RuneGameList [] runeList = new Rune.RuneGameList [4];
		switch (type) {
		case StoreList.StoreListEnum.Store001:
				runeList = getStoreByLV();
				break;
		case StoreList.StoreListEnum.Store_BlackMarket01:
				// Each slot indexes its pool with GlobatData.rndValue bounded by 0 and the pool's
				// last index; for the two recovery runes that is rndValue(0, 1).
				runeList[0] = Store_BlackMarket_Attack[GlobatData.rndValue(0, Store_BlackMarket_Attack.Length-1)];
				runeList[1] = Store_BlackMarket_Recovery[GlobatData.rndValue(0, Store_BlackMarket_Recovery.Length-1)];
				runeList[2] = Store_BlackMarket_Buffer[GlobatData.rndValue(0, Store_BlackMarket_Buffer.Length-1)];
				runeList[3] = Store_BlackMarket_Debuffer[GlobatData.rndValue(0, Store_BlackMarket_Debuffer.Length-1)];
				break;
				
		case StoreList.StoreListEnum.Store_BlackMarket02:
				runeList[0] = Store_BlackMarket2_Attack[GlobatData.rndValue(0, Store_BlackMarket2_Attack.Length-1)];
				runeList[1] = Store_BlackMarket2_Recovery[GlobatData.rndValue(0, Store_BlackMarket2_Recovery.Length-1)];
				runeList[2] = Store_BlackMarket2_Buffer[GlobatData.rndValue(0, Store_BlackMarket2_Buffer.Length-1)];
				runeList[3] = Store_BlackMarket2_Debuffer[GlobatData.rndValue(0, Store_BlackMarket2_Debuffer.Length-1)];
				break;

		default:
				runeList = getStoreByLV();
				break;
		}
		
		
		int count = 0;
		
		///Assign rune random store list to gv
		GlobatData.gv().runeStoreAttack.Clear();
		GlobatData.gv().runeStoreRevovery.Clear();
		GlobatData.gv().runeStoreBuffer.Clear();
		GlobatData.gv().runeStoreDebuffer.Clear();
		
		// Each candidate goes to the first matching group in the order attack, heal or recovery,
		// buffer, debuffer; a rune matching none of them is dropped. An owned rune that matches a
		// group is skipped rather than tried against later groups.
		for(;count<runeList.Length;count++){
			Rune.RuneGameList rune = runeList[count];
			
			
			if(Rune.runeIsAttackGroup(rune)){
				if(GlobatData.checkHaveRuneGem(rune)){continue;}//continue if player already have
				GlobatData.gv().runeStoreAttack.Add (rune);
				continue;
			}
			// Heal and recovery runes share one list, and getRuneTypeArray returns that same list
			// for both groups.
			if(Rune.runeIsHealGroup(rune) || Rune.runeIsRecoveryGroup(rune)){
				if(GlobatData.checkHaveRuneGem(rune)){continue;}//continue if player already have
				GlobatData.gv().runeStoreRevovery.Add(rune);
				continue;
			}
			if(Rune.runeIsBufferGroup(rune)){
				if(GlobatData.checkHaveRuneGem(rune)){continue;}//continue if player already have
				GlobatData.gv().runeStoreBuffer.Add(rune);
				continue;
			}
			if(Rune.runeIsDeBufferGroup(rune)){
				if(GlobatData.checkHaveRuneGem(rune)){continue;}//continue if player already have
				GlobatData.gv().runeStoreDebuffer.Add(rune);
				continue;
			}

		}
	}
		
	/// <summary>
	/// Maps a group marker from Rune.RuneGameList to its gv() store list and returns the list
	/// object itself, so changes made by the caller alter the stored stock. Any other value logs an
	/// error and returns null, so callers must check the result.
	/// </summary>
	public static System.Collections.Generic.List<Rune.RuneGameList> getRuneTypeArray (Rune.RuneGameList type){
		switch (type) {
		case (Rune.RuneGameList.RUNE_GROUP_1_ATTACK):
			return (GlobatData.gv().runeStoreAttack);
		
		case (Rune.RuneGameList.RUNE_GROUP_2_HEAL):
		case (Rune.RuneGameList.RUNE_GROUP_3_RECOVERY):
			return (GlobatData.gv().runeStoreRevovery);
		case (Rune.RuneGameList.RUNE_GROUP_4_BUFFER):
			return (GlobatData.gv().runeStoreBuffer);
		case (Rune.RuneGameList.RUNE_GROUP_5_DEBUFFER):
			return (GlobatData.gv().runeStoreDebuffer);
		default:
			{
				Debug.LogError("Invalid Rune type: " +type);
				return null;
			}
		}
	}
	
	/// <summary>
	/// Collects the level-based stock: LV0 always, plus each tier whose threshold the level meets.
	/// For level 12, LV0 (6), LV5 (6) and LV10 (3) give 15 runes; level 30 and above gives all 28.
	/// </summary>
	private static Rune.RuneGameList [] getStoreByLV(){
		int playerLV = (int) GlobatData.playerLV();
		
		List<Rune.RuneGameList> runeList = new List<Rune.RuneGameList>();
		
		foreach(Rune.RuneGameList rune in Store_LV0){
			runeList.Add (rune);
		}
				  
		//if more than level
		if(playerLV>=5){	foreach(Rune.RuneGameList rune in Store_LV5){	runeList.Add (rune);	} }
		if(playerLV>=10){		foreach(Rune.RuneGameList rune in Store_LV10){	runeList.Add (rune);	} }
		if(playerLV>=15){	foreach(Rune.RuneGameList rune in Store_LV15){	runeList.Add (rune);	} }
		if(playerLV>=20){	foreach(Rune.RuneGameList rune in Store_LV20){	runeList.Add (rune);	} }	
		if(playerLV>=25){	foreach(Rune.RuneGameList rune in Store_LV25){	runeList.Add (rune);	} }	
		if(playerLV>=30){	foreach(Rune.RuneGameList rune in Store_LV30){	runeList.Add (rune);	} }	
		
		// Copies in insertion order, so runes stay grouped by tier from lowest to highest.
		Rune.RuneGameList [] runeArray = new Rune.RuneGameList[runeList.Count];
	    for(int count=0;count<runeList.Count;count++){
			runeArray[count] = runeList[count];
		}
		
		return (runeArray);
	}
}
