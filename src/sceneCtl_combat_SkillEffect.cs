/*
 * Resolves what combat skills do once they are cast. applySkillEffect is the entry point, and it
 * sorts a skill by its rune group. For an attack that is not dodged, blocked or taken over by
 * check_SCH_Attack, it starts the damage, then calls check_EFT_Attack for the rune's own extra
 * effect and check_AAP_Buffer for after-attack reactions from buffers and per-rune riders. Most
 * effects are started as coroutines that wait for the caster's animation hpChangeDelay, so numbers
 * and icons appear with the hit. The code shares scene state such as criticalHit, skiAdjustPower,
 * the block flags, duringCombo, currentPlayerSkill and skillButtons, whose indices match the six
 * slots returned by getPlayerAllSkill.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class sceneCtl_combat : MonoBehaviour {

	/// <summary>
	/// Applies the extra effect tied to the attacking rune, chosen by skill.r1. Several cases work
	/// on player and enemy directly rather than on target or the caster, so the same rune acts the
	/// same way whoever casts it. Runes with no case here have no extra effect.
	/// </summary>
	void check_EFT_Attack(Skill skill, Player target, bool casterIsPlayer, bool criticalHit){
		// Only the Blitz case reads SkillCaster.
		Player SkillCaster = (casterIsPlayer) ? player : enemy;

		switch(skill.r1){
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_FORCE_OF_NATURE :
			// The damage is the attacking rune's enhanced probability added once for each visible
			// heal-group skill the player holds. Two visible heals with probability 15 give 30,
			// and no visible heals give no damage at all.
			int skillHealLevel = 0;
			foreach(Skill s in getPlayerVisibleSkill()) {
				if(Rune.runeIsHealGroup(s.r1)) {
					skillHealLevel += (int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability;
				}
			}
			
			if(skillHealLevel > 0) {
				StartCoroutine(damageTargetByEFTAttackDelay(true,target,skillHealLevel,skill,null,criticalHit));
			}
			
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_SOUL_TEARING :
			// Half of the target's current HP, rounded down: HP 51 gives 25 damage.
			int halfTargetHP = (int)(target.hp/2);
			StartCoroutine(damageTargetByEFTAttackDelay(true,target,halfTargetHP,skill,null,criticalHit));
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_CANNIBALIZE :
			// Heals the enemy whoever cast the rune: 3 removed ghoul food with probability 20
			// heals 60, and 0 food heals 0.
			int ghoulFoodCount = removeGhoulFood();
			displaySpecialBufferMessage(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_CANNIBALIZE, 0.25f);
			healTarget(enemy,(uint)(ghoulFoodCount*Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability),null);
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AGING_TOUCH :
			Skill[] skillVisible = getPlayerVisibleSkill();	
			Skill[] skillTotal = getPlayerAllSkill();
			
			// Picks one of the skills whose buttons are on screen.
			int randomIndex = GlobatData.rndValue(0,(skillVisible.Length - 1));
			Skill randomSkill = skillVisible[randomIndex];
			int skillIdx=0;
			
			// Finds the chosen skill's slot by reference in the six-slot array, because
			// skillButtons is indexed by slot and not by position in the visible list.
			foreach(Skill s in skillTotal) {
				if(randomSkill == s)
					break;
				skillIdx++;
			}

			Debug.Log("skillIdx = "+ skillIdx);
			Debug.Log("randomSkill = " + randomSkill.r1);
			GameObject randomSkillBtn = skillButtons[skillIdx];
			
			displayNormalMessage(fillRuneNameInString(Localization.Get("Combat_MessageRuneEnterCooldown"),randomSkill.r1));
			
			// Lengthens this cooldown by the rune's time and starts it full: a base of 5 with time
			// 3 gives 8. coolDownTotal itself is left alone, so later cooldowns return to the
			// base.
			randomSkill.coolDownTotalTemp = randomSkill.coolDownTotal;
			randomSkill.coolDownTotalTemp += Rune.getEnhancedRune(skill.r1,skill.r1Lv).time;
			randomSkill.coolDownCurrent = randomSkill.coolDownTotalTemp;
			// The next steps grey the button, load the rune's cooldown image into a fresh 256
			// texture and put it on a new transparent material for the cooldown sprite's atlas,
			// then start the button's own countdown.
			UITexture skillImage = randomSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>();
			pressSkillBtn pressSkillBtnScriptTemp = randomSkillBtn.GetComponent<pressSkillBtn>();
			skillImage.color = Color.gray;
			UISprite coolDownSprite = randomSkillBtn.transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();
			string fileLocationCoolDownString = GlobatData.getRuneCoolDownImage(randomSkill.r1);
			//圖片需先被讀到Unity fw，才抓的到
			Texture2D spriteTemp0 = (Texture2D)Resources.Load(fileLocationCoolDownString,typeof(Texture2D));
			Texture2D[] spriteTemp0s = {spriteTemp0};
			Texture2D coolDownSpriteTexture = new Texture2D(256,256);
			//PackTextures()-圖片的compress、scale、crops有不確定，會影響背包效果，因此不須clone．
			coolDownSpriteTexture.PackTextures(spriteTemp0s,1,256);
			//start:目前最後解決黑背景
			Material newMat = new Material (Shader.Find("Unlit/Transparent Colored"));
			newMat.mainTexture = coolDownSpriteTexture;
			coolDownSprite.atlas.spriteMaterial = newMat;
			pressSkillBtnScriptTemp.coolDownCount();
			
			// When the locked skill is the one the player is using in a combo, returnBtnClick is
			// called so the combo does not go on with a skill that is now cooling down.
			if(randomSkill == currentPlayerSkill && duringCombo){
				returnBtnClick();
			}
			break;
		case Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH :
			StartCoroutine(addBufferAfterAttack(target, skill.r1, Rune.RuneGameList.RUNE_DEBUFFER_OTH_DAZE, skill.r1Lv, casterIsPlayer));
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_OTH_NEGATIVE_RAY :
			// Applies one debuffer picked at random by Buffer.getRandomDeBuffer.
			Rune.RuneGameList debufferID = Buffer.getRandomDeBuffer();
			StartCoroutine(addBufferAfterAttack(target, skill.r1, debufferID, skill.r1Lv, casterIsPlayer));
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR :
			// Same cooldown lengthening as Aging Touch, but applied to every visible skill instead
			// of one random skill.
			Skill[] skillVisibleB = getPlayerVisibleSkill();	
			Skill[] skillTotalB = getPlayerAllSkill();
			
			Debug.Log("randomSkillArray.Length = " + skillVisibleB.Length);
			
			foreach(Skill visibleSkill in skillVisibleB) {
				Debug.Log("randomSkill = " + visibleSkill.r1);
				int skillIdx2=0;
				
				// Reference search for the slot index, needed because skillButtons is indexed by
				// slot.
				foreach(Skill s in skillTotalB) {
					if(visibleSkill == s)
						break;
					skillIdx2++;
				}
				
				Debug.Log("skillIdx = "+ skillIdx2);
				
				GameObject visibleSkillBtn = skillButtons[skillIdx2];

				// Each skill's cooldown becomes its base total plus the rune's time and starts
				// full.
				visibleSkill.coolDownTotalTemp = visibleSkill.coolDownTotal;
				visibleSkill.coolDownTotalTemp += Rune.getEnhancedRune(skill.r1, skill.r1Lv).time;
				visibleSkill.coolDownCurrent = visibleSkill.coolDownTotalTemp;
				UITexture skillImage2 = visibleSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>();
				pressSkillBtn pressSkillBtnScriptTemp2 = visibleSkillBtn.GetComponent<pressSkillBtn>();
				skillImage2.color = Color.gray;
				UISprite coolDownSprite2 = visibleSkillBtn.transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();
				string fileLocationCoolDownString2 = GlobatData.getRuneCoolDownImage(visibleSkill.r1);
				//圖片需先被讀到Unity fw，才抓的到
				Texture2D spriteTemp02 = (Texture2D)Resources.Load(fileLocationCoolDownString2,typeof(Texture2D));
				Texture2D[] spriteTemp0s2 = {spriteTemp02};
				Texture2D coolDownSpriteTexture2 = new Texture2D(256,256);
				//PackTextures()-圖片的compress、scale、crops有不確定，會影響背包效果，因此不須clone．
				coolDownSpriteTexture2.PackTextures(spriteTemp0s2,1,256);
				//start:目前最後解決黑背景
				Material newMat2 = new Material (Shader.Find("Unlit/Transparent Colored"));
				newMat2.mainTexture = coolDownSpriteTexture2;
				coolDownSprite2.atlas.spriteMaterial = newMat2;
				pressSkillBtnScriptTemp2.coolDownCount();
				
				// Cancels the combo through returnBtnClick if the combo skill is among those now
				// cooling down.
				if(visibleSkill == currentPlayerSkill && duringCombo){
					returnBtnClick();
				}
			}
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_POSSESSED :
			int playerHPTemp = (int)player.hp;
			int enemyHPTemp = (int)enemy.hp;
			// Each side's HP changes by the difference, so the two swap. Player 30 and enemy 50 give
			// player 50 and enemy 30.
			int playerHPChange = enemyHPTemp- playerHPTemp;
			int enemyHPChange = playerHPTemp - enemyHPTemp;
			setPlayerHP(playerHPChange);
			setEnemyHP(enemyHPChange);
			//背包加上特效
			String possessedEffectPath = "Screen_Combat/runeEffect/Effect_Prossessed";
			//圖片需先被讀到Unity fw，才抓的到
			GameObject possessedEffectPrefab = (GameObject)Resources.Load(possessedEffectPath);
			
			// The effect is added under gRoot, so it shows over the whole screen and not on a
			// single side.
			NGUITools.AddChild(gRoot,possessedEffectPrefab);
			
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_FORGOTTEN_TOUCH :
			Skill[] skillVisibleC = getPlayerVisibleSkill();	
			Skill[] skillTotalC = getPlayerAllSkill();
			
			// Picks a random visible skill whose button gets disabled.
			int randomIndexC = GlobatData.rndValue(0,(skillVisibleC.Length - 1));
			Skill randomSkillC = skillVisibleC[randomIndexC];
			int skillIdxC=0;
			
			foreach(Skill s in skillTotalC) {
				if(randomSkillC == s)
					break;
				skillIdxC++;
			}
			
			Debug.Log("skillIdx = "+ skillIdxC);
			Debug.Log("randomSkill = " + randomSkillC.r1);
			GameObject forgottenSkillBtn = skillButtons[skillIdxC];
			// Only the UIButton is disabled; the skill's cooldown values are not touched.
			forgottenSkillBtn.GetComponent<UIButton>().isEnabled = false;
			
			
			
			//背包加上特效
			String forgottenTouchEffectPath = "Screen_Combat/runeEffect/Effect_ForgottenTouch";
			//圖片需先被讀到Unity fw，才抓的到
			GameObject forgottenTouchEffectPrefab = (GameObject)Resources.Load(forgottenTouchEffectPath);
			
			// The effect is added as a child of the disabled button, so it sits on that button.
			NGUITools.AddChild(forgottenSkillBtn,forgottenTouchEffectPrefab);
			
			// Raises a global flag for code elsewhere to read.
			GlobatData.gv().isCastForgottenTouch = true;
			
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACCURATE_EXAMINE :
			// Whichever side has the lower hit rate takes the absolute gap as damage, whoever cast
			// the rune: player 40 against enemy 55 gives -15, so the player takes 15. A tie sends
			// 0 to the enemy.
			int accuracyDiff = (int)(player.hitRate - enemy.hitRate);
			if(accuracyDiff < 0){
				accuracyDiff *= -1;
				StartCoroutine(damageTargetByEFTAttackDelay(true, player,accuracyDiff,skill,null,criticalHit));
			}else{
				StartCoroutine(damageTargetByEFTAttackDelay(true, enemy,accuracyDiff,skill,null,criticalHit));
			}
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AGILITY_EXAMINE :
			// Same rule on dodge: the side with less dodge takes the gap.
			int dodgeDiff = (int)(player.dodge - enemy.dodge);
			if(dodgeDiff < 0){
				dodgeDiff *= -1;
				StartCoroutine(damageTargetByEFTAttackDelay(true, player,dodgeDiff,skill,null,criticalHit));
			}else{
				StartCoroutine(damageTargetByEFTAttackDelay(true, enemy,dodgeDiff,skill,null,criticalHit));
			}
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_COMBAT_EXAMINE :
			// Same rule on critical: the side with the lower critical takes the gap.
			int criticalDiff = (int)(player.critical - enemy.critical);
			if(criticalDiff < 0){
				criticalDiff *= -1;
				StartCoroutine(damageTargetByEFTAttackDelay(true, player,criticalDiff,skill,null,criticalHit));
			}else{
				StartCoroutine(damageTargetByEFTAttackDelay(true, enemy,criticalDiff,skill,null,criticalHit));
			}
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_DEFENSE_EXAMINE :
			// Same rule on blocking: the side with less blocking takes the gap.
			int defenseDiff = (int)(player.blocking - enemy.blocking);
			if(defenseDiff < 0){
				defenseDiff *= -1;
				StartCoroutine(damageTargetByEFTAttackDelay(true, player,defenseDiff,skill,null,criticalHit));
			}else{
				StartCoroutine(damageTargetByEFTAttackDelay(true, enemy,defenseDiff,skill,null,criticalHit));
			}
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_OTH_MEGA_POISON :
			// The four poison tiers, each at level 1, are used only to supply the debuffer IDs.
			Skill[] poisonLv = {Skill.composeTempSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_POISON,1),
				Skill.composeTempSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON,1),
				Skill.composeTempSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON,1),
				Skill.composeTempSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SERIOUS_POISON,1)
			};
			poisonLv = Monster.shuffleSkill(poisonLv);

			// The index drawn here is left out of the loop, so when it falls from 0 to 3 exactly
			// three of the four shuffled poisons are applied.
			int skippedPoisonLv = GlobatData.rndValue(0,3);

			for (uint i = 0; i < 4; i++) {
				if(i == skippedPoisonLv){
					continue;
				}else{
					Rune.RuneGameList debufferIDLv = poisonLv[i].r1;
					StartCoroutine(addBufferAfterAttack(target, skill.r1, debufferIDLv, skill.r1Lv, casterIsPlayer));	
				}
			}

			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_ROCK_THROWING :
			int damageCalIncludeCD = 0;
			
			// Adds the rune's probability once for each visible skill still cooling down: two such
			// skills with probability 10 give 20, and none gives no damage.
			foreach(Skill s in getPlayerVisibleSkill()) {
				if(s.coolDownCurrent>0) {
					damageCalIncludeCD += (int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability;
				}
			}
			
			if(damageCalIncludeCD > 0) {
				StartCoroutine(damageTargetByEFTAttackDelay(true,target,damageCalIncludeCD,skill,null,criticalHit));
			}
			
			break;
		case Rune.RuneGameList.RUNE_ATTACK_EFT_SK_SHIELD_BREAK :
			// Blocking scaled by probability as a percent, then truncated: blocking 30 at 50 gives
			// 15. This damage is applied at once, not through the delayed coroutine.
			int shieldBreakDamage = (int)(target.blocking * (Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability/100.0f));
			damageTargetByEFTAttack(true,target,shieldBreakDamage,skill,null, criticalHit);
			break;
		case Rune.RuneGameList.RUNE_ATTACK_EFT_SK_INTERRUPT :
			string messageFailString =Localization.Get("Combat_MessageInterruptFail");
			Rune baseRune = Rune.getBaseRune(skill.r1);
			string messageFail = messageFailString.Replace("{runename}",baseRune.name);
			
			string messageString =Localization.Get("Combat_MessageInterrupt");
			string message = messageString.Replace("{runename}",baseRune.name);
			
			// The interrupt succeeds when the roll is at most the rune's probability; a higher
			// roll shows only the fail message.
			if(GlobatData.rndValue(0,100) > (int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability) {
				if(casterIsPlayer){
					displayNormalMessage(messageFail);
				}else{
					displayFloatingMessage(messageFail);
				}
			} else {
				if(casterIsPlayer){
					// The player can interrupt only while a monster skill is in progress. The
					// monster skill is then put into full cooldown, marked as already applied, and
					// its icon and button are cleared so it never resolves.
					if(monsterSkillAction) {
						currentMonsterSkill.coolDownCurrent = currentMonsterSkill.coolDownTotal;
						monsterSkillAlreadyApply = true;
						clearSkillIcon();
						//清除圖
						monsterSkillBtn.SetActive(false);
						displayFloatingMessage(message);
					}else{
						displayNormalMessage(messageFail);
					}
					
				}else if(duringCombo){
					// A monster interrupt ends the player's combo. The steps below restore the
					// skill buttons, refresh skiAdjustPower, record the skill for Spell Piercing,
					// hide the critical icon, reset the QTE and skill buttons, and show the result
					// of the combo skill.
					displayNormalMessage(message);
					
					displaySkillBtn();
					

					Rune.RuneGameList SkillIDTemp = currentPlayerSkill.r1;
					//cul skill_power
					skiAdjustPower = check_SKI_power_Buffer(player, enemy,currentPlayerSkill);	
					
					LastSkillIDForSpellPiercing = SkillIDTemp;
					
					if(criticalIcon.transform.gameObject.activeSelf){
						criticalIcon.transform.gameObject.SetActive(false);
					}
					
					//start 補:重置QTE timer+button、skillButton
					disableQteButton();
					enableSkillButton();
					
					if(!display_EFT_Attack_Damage(currentPlayerSkill, enemy, true, false)){
						//damage scene
						displaySkillAdjustMessage(skiAdjustPower,0,0);
					}
					
					// The combo skill's cooldown is reset to its plain total, which drops any
					// extension stored in coolDownTotalTemp, and it starts full.
					currentPlayerSkill.coolDownTotalTemp = currentPlayerSkill.coolDownTotal;
					currentPlayerSkill.coolDownCurrent = currentPlayerSkill.coolDownTotalTemp;
					UITexture comboSkillImage = currentSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>();
					pressSkillBtn comboPressSkillBtnScriptTemp = currentSkillBtn.GetComponent<pressSkillBtn>();
					comboSkillImage.color = Color.gray;
					UISprite comboCoolDownSprite = currentSkillBtn.transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();
					string comboFileLocationCoolDownString = GlobatData.getRuneCoolDownImage(currentPlayerSkill.r1);
					//圖片需先被讀到Unity fw，才抓的到
					Texture2D comboSpriteTemp0 = (Texture2D)Resources.Load(comboFileLocationCoolDownString,typeof(Texture2D));
					Texture2D[] comboSpriteTemp0s = {comboSpriteTemp0};
					Texture2D comboCoolDownSpriteTexture = new Texture2D(256,256);
					//PackTextures()-圖片的compress、scale、crops有不確定，會影響背包效果，因此不須clone．
					comboCoolDownSpriteTexture.PackTextures(comboSpriteTemp0s,1,256);
					Material comboNewMat = new Material (Shader.Find("Unlit/Transparent Colored"));
					comboNewMat.mainTexture = comboCoolDownSpriteTexture;
					comboCoolDownSprite.atlas.spriteMaterial = comboNewMat;
					comboPressSkillBtnScriptTemp.coolDownCount();
					// Clears the combo state last, after the button and cooldown work above has
					// used currentPlayerSkill and currentSkillBtn.
					setDuringCombo(false);
					
				}else {
					displayFloatingMessage(messageFail);
				}
				
				// Runs on every successful roll, even when nothing was in progress to interrupt.
				// With value 0 and no flags, applyEFTAttackVisualEffect only plays the examine
				// sound.
				applyEFTAttackVisualEffect(skill, 0, casterIsPlayer, false, false, false, false, null);
				
			}
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_YIN_YANG :
			int yinyangPower = (int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability;
			
			// Deals damage only while the player has at least one buffer and at least one
			// debuffer, whoever cast the rune.
			if(player.buf.Count !=0 && player.debuf.Count !=0) {
				damageTargetByEFTAttack(true, target, yinyangPower, skill, null, criticalHit);
				
			}
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_BLITZ :
			// The caster's dodge scaled by probability as a percent: dodge 40 at 150 gives 60.
			int blitzPower = (int)(SkillCaster.dodge* (Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability/100.0f));
			damageTargetByEFTAttack(true, target, blitzPower, skill, null, criticalHit);
			break;
		case Rune.RuneGameList.RUNE_ATTACK_EFT_REVENGE_BLADE :
			// Revenge Blade is caused by player? use RevengeBladeDamage_CausedByEnemy
			uint RevengeBladeDamageTemp;
			if(casterIsPlayer){
				// Scales the damage stored for the other side by probability as a percent: 80
				// stored at 50 gives 40, and the result is truncated.
				RevengeBladeDamageTemp = (uint)((float)RevengeBladeDamage_CausedByEnemy*(Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability/100.0f));
			}else{
				RevengeBladeDamageTemp = (uint)((float)RevengeBladeDamage_CausedByPlayer*(Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability/100.0f));
			}
			damageTargetByEFTAttack(true, target, (int)RevengeBladeDamageTemp, skill, null, criticalHit);
			break;
		// Monster runes that leave a hazard on the screen for the player to deal with.
		case Rune.RuneGameList.RUNE_MON_ATTACK_OTH_GREED :
			addGreedEffect();
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_OTH_DEVIL_FETUS :
			// The rune's time and power are passed to addDevilFetus as whole numbers.
			addDevilFetus((int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).time, (int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).power);
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_OTH_OUSIDER_TRANSFER :
			addOutsiderTransferEffect();
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE :
			// The monster tries to run off; the rune's probability decides.
			audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_escape_try);
			// The roll succeeds at or below the probability; the try sound plays either way.
			if(GlobatData.rndValue(0,100) <= (int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability)
				digSuccess();
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_FEATHER_ARROW :
			GameObject arrow = NGUITools.AddChild(gRoot, (GameObject)Resources.Load("Screen_Combat/runeEffect/Panel_runeEffect_FeatherArrow"));
			// Damage is not dealt here. The spawned arrow carries the rune's probability as its
			// damage value.
			arrow.transform.FindChild("FeatherArrow").GetComponent<runeEffect_featherArrow>().damage = (int)Rune.getEnhancedRune(skill.r1,skill.r1Lv).probability;
			break;
		default:
			break;
		}
		
	}

	
	/// <summary>
	/// Runs after an attack hits to apply reactions from the buffers on both sides and riders tied
	/// to the attacking rune. The returned healPower is 0 on every path.
	/// </summary>
	int check_AAP_Buffer(Player caster, Player target, Skill attackSkill, int damage, bool critical = false){
		int healPower = 0;
		bool hasBufferTemp = true;
		bool SkillCasterIsPlayer = (caster == player) ? true : false;
		Rune.RuneGameList attackSkillID = attackSkill.r1;
		
		// Only a crystallized enemy that actually took damage sheds a crystal.
		if (target == enemy && Buffer.checkHasBuffer (target, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_CRYSTALLIZED) && (damage > 0)) {
			StartCoroutine(applyCrystalEffectAfterAttack(attackSkillID));
		}

		// A Goblin Bomb on the player goes off on any damaging hit, whoever attacks. It damages
		// the attack's target by the bomb's power and is removed, so it fires only once.
		if(Buffer.checkHasBuffer(player,Rune.RuneGameList.RUNE_PLAYER_BUFFER_DIR_GOBLIN_BOMB) && damage >0) {
			Buffer goblinBomb = Buffer.getBuffer(player,Rune.RuneGameList.RUNE_PLAYER_BUFFER_DIR_GOBLIN_BOMB);
			StartCoroutine(damageTargetAfterAttack(false,target,(uint)goblinBomb.power,attackSkill,goblinBomb));
			
			removeBuffer(Rune.RuneGameList.RUNE_PLAYER_BUFFER_DIR_GOBLIN_BOMB,player);
			float addDelay = 0.25f;
			
			String particleFilePath = "Particle/Particle_Explosion";
			//my attack remove buffer, your buffer explosion to me
			if(SkillCasterIsPlayer){
				// When the player attacks, the message, particles and sound wait for the attack
				// animation plus 0.25 s. A monster attack waits a fixed 0.5 s.
				addDelay = Rune.getRuneAnimateScript(attackSkill.r1).hpChangeDelay;
				Debug.Log("addDelay = " + addDelay);
				addDelay += 0.25f;
				StartCoroutine(displayFloatingMessageDelay(Localization.Get("Buffer_MessageGoblinBombExplosion"),addDelay));
				//背包加上particle特效
				StartCoroutine(addParticleDelay(particleFilePath,monsterContainer,addDelay));//delay delete particle
			}else{
				addDelay += 0.25f;
				StartCoroutine(displayNormalMessageDelay(Localization.Get("Buffer_MessageGoblinBombExplosion"),addDelay));
				//背包加上particle特效
				StartCoroutine(addParticleDelay(particleFilePath,playerBufferContainer,addDelay));//delay delete particle
			}

			StartCoroutine(audio_manager.playRuneSoundClipDelay(audio_manager.RuneSoundList.effect_goblin_mine, addDelay));
			
		}
		
		// A Recoil debuff on the caster hurts the caster by its power on every hit that reaches
		// this method, even one with zero damage.
		Buffer recoil = Buffer.getBuffer(caster,Rune.RuneGameList.RUNE_DEBUFFER_OTH_RECOIL);
		if(recoil != null) {
			StartCoroutine(damageTargetAfterAttack(false,caster,(uint)recoil.power,null,recoil));
			spotBufIcon(recoil,caster);
		}
		
		//onetime effect
		if (Buffer.checkHasBuffer (target, Rune.RuneGameList.RUNE_MON_BUFFER_POISON_BLOOD) && critical) {
			Buffer poisonBlood = Buffer.getBuffer (target, Rune.RuneGameList.RUNE_MON_BUFFER_POISON_BLOOD);
			// Poison Blood makes a critical attacker take Serious Poison at level 1. It is passed
			// as a non-player cast, so it waits 0.25 s and gets no crystal scaling.
			StartCoroutine(addBufferAfterAttack(caster, attackSkillID, Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SERIOUS_POISON, 1, false));
			spotBufIcon (poisonBlood, target);
			
			float addDelay = 0.25f;
			if (SkillCasterIsPlayer) {
				addDelay = Rune.getRuneAnimateScript(attackSkill.r1).hpChangeDelay;
				addDelay += 0.25f;
				StartCoroutine (displayNormalMessageDelay (Localization.Get ("Buffer_MessagePoisonBloodEnemy"), addDelay));			
			} else {
				addDelay += 0.25f;
				StartCoroutine (displayFloatingMessageDelay (Localization.Get ("Buffer_MessagePoisonBloodPlayer"), addDelay));	
			}
			
		}
		
		switch(attackSkillID) {
		case Rune.RuneGameList.RUNE_ATTACK_DMG_VAMPIRE_SWORD:
			// Heals the caster by the damage value passed in, which is the rune's power from
			// applySkillEffect.
			healTarget(caster,(uint)damage,null);
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DIRE_BITE:
			// The bleed triggers only when the roll is strictly below the rune's probability.
			if(GlobatData.rndValue(1,100)<Rune.getEnhancedRune(attackSkill.r1,attackSkill.r1Lv).probability) {
				StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_BLEEDING,attackSkill.r1Lv,SkillCasterIsPlayer));
				
			}
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_VAMPIRE_BAT_BITE:
			healTarget(caster,(uint)damage,null);
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_MG_MGARROW:
			// Only from rune level 20 upward, and then on a roll below the probability, does the
			// arrow also cast a level-1 Dispel, always from the player on the enemy.
			if(attackSkill.r1Lv >= 20 && GlobatData.rndValue(1,100)<Rune.getEnhancedRune(attackSkill.r1,attackSkill.r1Lv).probability) {
				string mgarrowMessage =Localization.Get("Combat_MessageMagicArrowDispel");
				mgarrowMessage = fillRuneNameInString(mgarrowMessage,Rune.RuneGameList.RUNE_RECOVERY_DIS_DISPEL);
				displayFloatingMessage(mgarrowMessage);
				StartCoroutine(applySkillEffect(Skill.composeTempSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_DISPEL,1),player,enemy));
			}	
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_WP_POISON_DAGGER:
			StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON,attackSkill.r1Lv,SkillCasterIsPlayer));
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_FIREBALL:
			StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_BURN,attackSkill.r1Lv,SkillCasterIsPlayer));
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_SMASH_FIST:
			if(GlobatData.rndValue(1,100)<Rune.getEnhancedRune(attackSkill.r1,attackSkill.r1Lv).probability) {
				StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_DEBUFFER_OTH_DAZE,1,SkillCasterIsPlayer));
			}	
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACID_SPIT:
			StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_DEBUFFER_DUR_ACID_CORROSION,attackSkill.r1Lv,SkillCasterIsPlayer));
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE:
			if(GlobatData.rndValue(1,100)<Rune.getEnhancedRune(attackSkill.r1,attackSkill.r1Lv).probability) {
				StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_DISEASE,attackSkill.r1Lv,SkillCasterIsPlayer));
			}	
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_WP_WHIRLWIND:
			StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_BLEEDING,attackSkill.r1Lv,SkillCasterIsPlayer));
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_IRON_FIST:
			// Weakness Exposed goes on the caster, not on the target.
			StartCoroutine(addBufferAfterAttack(caster,attackSkillID,Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_WEAKNESSES_EXPOSED,attackSkill.r1Lv,SkillCasterIsPlayer));
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_POISON_BOLT:
			// Extends every poison-group debuff on the target by the rune's time.
			foreach(Buffer b in target.debuf) {
				if(Rune.runeIsPoisonGroup(b.ID)) {
					adjustBufferDuration(target,b.ID,Rune.getEnhancedRune(attackSkill.r1,attackSkill.r1Lv).time,false);
				}
			}
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CHARGE:
			// Dazes the target only when the hit lands during the player's combo.
			if(duringCombo) {
				StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_DEBUFFER_OTH_DAZE,attackSkill.r1Lv,SkillCasterIsPlayer));
			}
			
			break;
		case Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DISEASES_CLAW:
			if(GlobatData.rndValue(1,100) < Rune.getEnhancedRune(attackSkill.r1,attackSkill.r1Lv).probability){
				StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_DISEASE,attackSkill.r1Lv,SkillCasterIsPlayer));
			}
			break;
		case Rune.RuneGameList.RUNE_ATTACK_DMG_CLASH:
			string messageString =Localization.Get("Combat_MessageInterrupt");
			Rune baseRune = Rune.getBaseRune(Rune.RuneGameList.RUNE_ATTACK_DMG_CLASH);
			string message = messageString.Replace("{runename}",baseRune.name);
			
			//假如被attacked,臨時interrupt掉skill
			
			
			if(SkillCasterIsPlayer){
				// Unlike Interrupt, there is no roll and no fail message. Clash stops the other
				// side's skill only if that skill is an attack-group rune.
				if(monsterSkillAction && (Rune.runeIsAttackGroup(currentMonsterSkill.r1))) {
					currentMonsterSkill.coolDownCurrent = currentMonsterSkill.coolDownTotal;
					monsterSkillAlreadyApply = true;
					clearSkillIcon();
					//清除圖
					monsterSkillBtn.SetActive(false);
					displayFloatingMessage(message);
				}
				
			}else if(duringCombo && (Rune.runeIsAttackGroup(currentPlayerSkill.r1))){
				displayNormalMessage(message);
				
				displaySkillBtn();
				
				
				Rune.RuneGameList SkillIDTemp = currentPlayerSkill.r1;
				//cul skill_power
				skiAdjustPower = check_SKI_power_Buffer(player, enemy,currentPlayerSkill);	
				
				LastSkillIDForSpellPiercing = SkillIDTemp;
				
				if(criticalIcon.transform.gameObject.activeSelf){
					criticalIcon.transform.gameObject.SetActive(false);
				}
				
				//start 補:重置QTE timer+button、skillButton
				disableQteButton();
				enableSkillButton();
				
				if(!display_EFT_Attack_Damage(currentPlayerSkill, enemy, true, false)){
					//damage scene
					displaySkillAdjustMessage(skiAdjustPower,0,0);
				}
				
				currentPlayerSkill.coolDownTotalTemp = currentPlayerSkill.coolDownTotal;
				currentPlayerSkill.coolDownCurrent = currentPlayerSkill.coolDownTotalTemp;
				UITexture skillImage = currentSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>();
				pressSkillBtn pressSkillBtnScriptTemp = currentSkillBtn.GetComponent<pressSkillBtn>();
				skillImage.color = Color.gray;
				UISprite coolDownSprite = currentSkillBtn.transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();
				string fileLocationCoolDownString = GlobatData.getRuneCoolDownImage(currentPlayerSkill.r1);
				//圖片需先被讀到Unity fw，才抓的到
				Texture2D spriteTemp0 = (Texture2D)Resources.Load(fileLocationCoolDownString,typeof(Texture2D));
				Texture2D[] spriteTemp0s = {spriteTemp0};
				Texture2D coolDownSpriteTexture = new Texture2D(256,256);
				//PackTextures()-圖片的compress、scale、crops有不確定，會影響背包效果，因此不須clone．
				coolDownSpriteTexture.PackTextures(spriteTemp0s,1,256);
				Material newMat = new Material (Shader.Find("Unlit/Transparent Colored"));
				newMat.mainTexture = coolDownSpriteTexture;
				coolDownSprite.atlas.spriteMaterial = newMat;
				pressSkillBtnScriptTemp.coolDownCount();
				setDuringCombo(false);
				
			}
			break;
		default:
			break;
			
		}
		
		
		// Only Tactic reacts among the caster's buffers. It sets the caster's critical ability to
		// the buffer's probability, and only buffers that reacted get their icon spotted.
		foreach(Buffer bufferd in caster.buf) {
			hasBufferTemp = true;
			
			switch(bufferd.ID) {
			case Rune.RuneGameList.RUNE_MON_BUFFER_OTH_TACTIC:
				setAbilityValue(caster,playerAbility.ABILITY_CRITICAL,bufferd.probability,false);
				break;
			default:
				hasBufferTemp = false;
				break;
			}
			
			if(hasBufferTemp) {
				spotBufIcon(bufferd, caster);	
			}
			
		}
		
		foreach(Buffer bufferd in target.debuf) {
			hasBufferTemp = true;
			
			switch(bufferd.ID) {
			case Rune.RuneGameList.RUNE_MON_DEBUFFER_DAP_SINGLEEYE:
				// Single Eye dazes its own bearer on a critical only while that bearer also has
				// Gaze. Otherwise its icon is not spotted.
				if(critical &&  Buffer.checkHasBuffer(target,Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE)) {
					StartCoroutine(addBufferAfterAttack(target,attackSkillID,Rune.RuneGameList.RUNE_DEBUFFER_OTH_DAZE,1,SkillCasterIsPlayer));
				}else {
					hasBufferTemp = false;
				}
				break;
			default:
				hasBufferTemp = false;
				break;
			}
			
			if(hasBufferTemp) {
				spotBufIcon(bufferd, target);	
			}
			
		}
		
		return healPower;
	}

	/// <summary>
	/// Resolves the skill once per second, delayTime times in total. A delay of 0 or less resolves
	/// nothing.
	/// </summary>
	IEnumerator applySkillEffectDelay(Skill skill, Player SkillCaster, Player SkillTarget, int delayTime) {
		for(int i=0;i<delayTime;i++) {
			StartCoroutine(applySkillEffect(skill,SkillCaster,SkillTarget));
			yield return new WaitForSeconds(1.0f);
		}
	}

	/// <summary>
	/// Resolves a skill of caster on target. Attacks may miss (the target's dodge over the
	/// caster's hit rate) or be blocked (the player's block in the block window, the monster's by
	/// its blocking); a hit deals the rune's power, scaled by the skill's crystal against the
	/// target and doubled by a critical. Heals heal the caster, buffers go on the caster,
	/// debuffers on the target, recovery removes buffers.
	/// </summary>
	IEnumerator applySkillEffect(Skill skill, Player caster, Player target){
		// caster is compared by reference with the scene's player object.
		bool casterIsPlayer = caster == player;
		// criticalHit is a shared flag that counts only for the player. It is cleared here so one
		// critical applies to a single resolution.
		bool critical = casterIsPlayer && criticalHit;
		if(casterIsPlayer) {
			criticalHit = false;
			skiAdjustPower = check_SKI_power_Buffer(player, enemy, skill);
		}
		Rune rune = Rune.getEnhancedRune(skill.r1, skill.r1Lv);
		// Only the player's casts add skiAdjustPower, which is refreshed just above.
		float power = rune.power + (casterIsPlayer ? skiAdjustPower : 0);
		// The crystal multiplier is applied, then the result is rounded up: power 10 at 1.25 gives
		// 12.5, which becomes 13.
		power = Mathf.CeilToInt(power * Buffer.getElementEffectValue(skill, target.crystalType));
		// A roll at or below the target's dodge minus the caster's hit rate dodges: dodge 30
		// against hit rate 10 dodges on rolls up to 20. The same roll is used by both attacks and
		// debuffers.
		bool isDodge = GlobatData.rndValue(1, 100) <= target.dodge - caster.hitRate;

		if(skill.r1 == Rune.RuneGameList.RUNE_COMPOSE_HUNDRED_FIST) {
			// Hundred Fist skips the dodge, block and damage path entirely.
			ComposeEffect_HundredFist_add();
		}else if(Rune.runeIsAttackGroup(skill.r1) || Rune.runeIsComposeGroup(skill.r1)) {
			bool isBlock;
			if(casterIsPlayer) {
				// The enemy's block is rolled again on every player attack and kept in
				// enemyBlockSuccess.
				enemyBlockSuccess = GlobatData.rndValue(1, 100) <= enemy.blocking;
				isBlock = enemyBlockSuccess;
			}else{
				// The player's block comes from playerBlockSuccess, or from the test flag. The
				// flag is cleared here so one block covers only one monster attack.
				isBlock = playerBlockSuccess || GlobatData.gv().TEST_FLAG_BLOCK_TEST;
				playerBlockSuccess = false;
			}

			// Dodge is checked before block, so a dodged attack never shows as blocked.
			if(isDodge) {
				applyAttackVisualEffect(skill, 0, casterIsPlayer, false, false, true, false, null);
			}else if(isBlock) {
				applyAttackVisualEffect(skill, 0, casterIsPlayer, false, true, false, false, null);
			}else if(!check_SCH_Attack(skill, caster, target, casterIsPlayer)) {
				// Damage is started only for positive power, but the extra effect and the
				// after-hit reactions run for every hit.
				if(power > 0)
					StartCoroutine(damageTargetByEFTAttackDelay(true, target, (int)power, skill, null, critical));
				check_EFT_Attack(skill, target, casterIsPlayer, critical);
				check_AAP_Buffer(caster, target, skill, (int)power, critical);
			}
		}else if(Rune.runeIsHealGroup(skill.r1)) {
			StartCoroutine(healTargetAfterAttack(caster, skill, (uint)power, null));
		}else if(Rune.runeIsBufferGroup(skill.r1)) {
			// A buffer rune goes on its own caster, with the rune as both the cause and the
			// buffer.
			StartCoroutine(addBufferAfterAttack(caster, skill.r1, skill.r1, skill.r1Lv, casterIsPlayer));
		}else if(Rune.runeIsDeBufferGroup(skill.r1)) {
			// Debuffers can be dodged but are never checked for a block.
			if(isDodge)
				applyAttackVisualEffect(skill, 0, casterIsPlayer, false, false, true, false, null);
			else
				StartCoroutine(addBufferAfterAttack(target, skill.r1, skill.r1, skill.r1Lv, casterIsPlayer));
		}else if(Rune.runeIsRecoveryGroup(skill.r1)) {
			// Dispel and the howls strip the target's buffers; the other recoveries cure the
			// caster's debuffers.
			bool strip = skill.r1 == Rune.RuneGameList.RUNE_RECOVERY_DIS_DISPEL
				|| skill.r1 == Rune.RuneGameList.RUNE_RECOVERY_DIS_UNDEAD_HOWL
				|| skill.r1 == Rune.RuneGameList.RUNE_RECOVERY_DIS_DEMON_HOWL;
			// Dispel and the howls work on the target's buffers; every other recovery works on the
			// caster's debuffers.
			Player owner = strip ? target : caster;
			List<Buffer> list = strip ? owner.buf : owner.debuf;
			// Iterates over a copy because removeBuffer changes the list during the loop. Entries
			// with isStillBuffer set are never removed.
			foreach(Buffer b in list.ToArray()) {
				if(b.isStillBuffer)
					continue;
				// check_DIR_Buffer is called before each removal, while the buffer is still on its
				// owner.
				check_DIR_Buffer(b, owner, owner == player, false);
				removeBuffer(b.ID, owner);
			}
			applyHealVisualEffect(skill, 0, owner == player, false);
		}
		// All the work above runs at once on the first step; the method is a coroutine so callers
		// can start it with StartCoroutine.
		yield break;
	}

	/// <summary>
	/// After the caster's animation, bufferID goes on target with its icon. A player's own rune
	/// scales the buffer by its crystals.
	/// </summary>
	IEnumerator addBufferAfterAttack(Player target, Rune.RuneGameList cause, Rune.RuneGameList bufferID, int lv, bool casterIsPlayer){
		// A player's cast waits for its animation's hpChangeDelay; a monster's cast waits a fixed
		// 0.25 s.
		float addDelay = 0.25f;
		if(casterIsPlayer)
			addDelay = Rune.getRuneAnimateScript(cause).hpChangeDelay;
		yield return new WaitForSeconds(addDelay);

		// A fight that ends during the wait gets no buffer.
		if(combatFinish)
			yield break;

		Skill bufSkill = null;
		// Crystal scaling applies only when the player owns a gem for the causing rune. Otherwise
		// bufSkill stays null.
		if(casterIsPlayer && GlobatData.checkHaveRuneGem(cause))
			bufSkill = Skill.composePlayerSkill(cause);
		Buffer buf = Buffer.setBufferParameter(bufferID, lv, false, bufSkill, target.crystalType);
		addBuffer(buf, target);
		// The sound depends on whether the applied buffer is a debuffer, not on who cast it.
		audio_manager.playRuneSoundClip(Rune.runeIsDeBufferGroup(bufferID) ? audio_manager.RuneSoundList.deBuff_abilityDown : audio_manager.RuneSoundList.buffer_abilityUp);
	}

	/// <summary>
	/// The player's own power bonus; no rune in the catalogue changes it during a fight.
	/// </summary>
	int check_SKI_power_Buffer(Player caster, Player target, Skill skill){
		return caster.additionPower;
	}

	/// <summary>
	/// An EFT attack shows its effect in place of a damage number; returns false for any other
	/// skill.
	/// </summary>
	bool display_EFT_Attack_Damage(Skill skill, Player target, bool casterIsPlayer = true, bool critical = false){
		// Detection goes by the enum member's name. RUNE_ATTACK_EFT_SK_BASH matches and
		// RUNE_ATTACK_DMG_BLITZ does not, so renaming a member changes the result.
		if(!skill.r1.ToString().Contains("_EFT_"))
			return false;
		applyEFTAttackVisualEffect(skill, 0, casterIsPlayer, critical, false, false, false, null);
		return true;
	}

	void applyEFTAttackVisualEffect(Skill skill, int value, bool casterIsPlayer, bool isCritical, bool isBlock, bool isDodge, bool isMiss, Buffer buffer){
		// Zero damage with no block, dodge or miss shows nothing but the examine sound.
		if(value > 0 || isBlock || isDodge || isMiss)
			applyAttackVisualEffect(skill, (uint)value, casterIsPlayer, isCritical, isBlock, isDodge, isMiss, buffer);
		else
			audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.hit_examine);
	}

	/// <summary>
	/// A crystallised monster sheds a crystal each time it is hit.
	/// </summary>
	IEnumerator applyCrystalEffectAfterAttack(Rune.RuneGameList attackSkillID){
		// Waits for the hit's animation delay so the crystal appears together with the damage.
		yield return new WaitForSeconds(Rune.getRuneAnimateScript(attackSkillID).hpChangeDelay);
		// The crystal count goes up by 1 on each hit, with no cap here.
		enemy.crystal += 1;
		particleCrystal.Play();
		audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.hit_crystallized);
		spotBufIcon(Buffer.getBuffer(enemy, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_CRYSTALLIZED), enemy);
	}

	/// <summary>
	/// The six slot skills, index-aligned with skillButtons; an empty slot is null.
	/// </summary>
	Skill[] getPlayerAllSkill(){
		// Builds a new array on each call but holds the same Skill objects, so the callers'
		// reference comparisons still match. Index i is slot i and pairs with skillButtons[i].
		return new Skill[] { player.skill01, player.skill02, player.skill03, player.skill04, player.skill05, player.skill06 };
	}

	/// <summary>
	/// The skills whose buttons are on screen.
	/// </summary>
	Skill[] getPlayerVisibleSkill(){
		List<Skill> visible = new List<Skill>();
		Skill[] all = getPlayerAllSkill();
		// Keeps slot order and skips empty slots and hidden buttons. skillButtons must have at
		// least six entries.
		for(int i = 0; i < all.Length; i++) {
			if(all[i] != null && skillButtons[i].activeSelf)
				visible.Add(all[i]);
		}
		return visible.ToArray();
	}

}
