/*
 * Runs the combat scene's mine reward panel, a monster-image browser, and HP changes with their
 * on-screen effects. The mine loot path adds the mine's shard or crystal gain to the adventure
 * totals in GlobatData and copies them into the combatLoot fields. It then shows the loot table,
 * stops the music and asks for the change to the combat result scene. Heals and hits go through
 * optional delayed coroutines into healTarget, damageTarget or damageTargetByEFTAttack, which add
 * buffer values and spawn labels and sounds. They then reach setPlayerHP or setEnemyHP, which
 * clamp HP, end the fight at zero and restart the countdown that updateHPBar animates each frame.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class sceneCtl_combat : MonoBehaviour {

	#region MineFightPanel

	#region ShowLootAnimate
	
	public void displayMineLoot( ) {
		
		// Each branch below adds exactly one entry, so the list always holds one item here and the
		// centred single-item layout is the one used.
		List<Transform> lootList = new List<Transform>();
		
		float delay = 1.5f;
		float interval = 0.25f;
		
		// A shard mine pays out additionShard and no crystals; any other mine adds additionCrystal
		// to the total for the colour in gMineType.
		if(GlobatData.gv().checkMineIsShard()){
			lootList.Add(lootShard.transform);
			lootShard.setLootLabel(additionShard, delay);
			GlobatData.gv().adventure_Shard += (uint)additionShard;
		}
		else{
			
			if(GlobatData.gv().gMineType == combatScreen_crystalMine.mineType.MINE_CRYSTAL_RED){
				GlobatData.gv().adventure_Crystal_Red += (uint)additionCrystal;

			} else if(GlobatData.gv().gMineType == combatScreen_crystalMine.mineType.MINE_CRYSTAL_GREEN){
				GlobatData.gv().adventure_Crystal_Green += (uint)additionCrystal;

			} else if(GlobatData.gv().gMineType == combatScreen_crystalMine.mineType.MINE_CRYSTAL_PURPLE){
				GlobatData.gv().adventure_Crystal_Purple += (uint)additionCrystal;

			} else if(GlobatData.gv().gMineType == combatScreen_crystalMine.mineType.MINE_CRYSTAL_WHITE){
				GlobatData.gv().adventure_Crystal_White += (uint)additionCrystal;

			} else if(GlobatData.gv().gMineType == combatScreen_crystalMine.mineType.MINE_CRYSTAL_YELLOW){
				GlobatData.gv().adventure_Crystal_Yellow += (uint)additionCrystal;

			} else if (GlobatData.gv().gMineType == combatScreen_crystalMine.mineType.MINE_CRYSTAL_BLUE) {
				GlobatData.gv().adventure_Crystal_Blue += (uint)additionCrystal;
			}

			lootList.Add(lootCrystal.transform);
			lootCrystal.setLootLabel(additionCrystal, delay);
		}
		
		// Shard, gold and crystal totals are copied as running adventure totals, but EXP is added
		// on top, so the stage's exp accumulates across calls.
		GlobatData.gv().combatLootShard = GlobatData.gv().adventure_Shard;
		GlobatData.gv().combatLootGold =  GlobatData.gv().adventure_Gold;
		GlobatData.gv().combatLootEXP += DungeonList.getDungeon(GlobatData.gv().selectedStage).exp;

		GlobatData.gv().combatLoot_Crystal_Red = GlobatData.gv().adventure_Crystal_Red;
		GlobatData.gv().combatLoot_Crystal_Green = GlobatData.gv().adventure_Crystal_Green;
		GlobatData.gv().combatLoot_Crystal_Purple = GlobatData.gv().adventure_Crystal_Purple;
		GlobatData.gv().combatLoot_Crystal_White = GlobatData.gv().adventure_Crystal_White;
		GlobatData.gv().combatLoot_Crystal_Yellow = GlobatData.gv().adventure_Crystal_Yellow;
		GlobatData.gv().combatLoot_Crystal_Blue = GlobatData.gv().adventure_Crystal_Blue;

		delay += interval;
		
		float y=  0;
		
		// Items are spread symmetrically around x 0 (for example ±120 for two, 180 apart for
		// three); with zero or more than four items the method returns before the loot table is
		// shown.
		if(lootList.Count == 1){
			lootList[0].localPosition = new Vector3(0,y,0);
		}
		else if(lootList.Count == 2){
			lootList[0].localPosition = new Vector3(-120,y,0);
			lootList[1].localPosition = new Vector3(120,y,0);
		}
		else if(lootList.Count == 3){
			lootList[0].localPosition = new Vector3(-180,y,0);
			lootList[1].localPosition = new Vector3(0,y,0);
			lootList[2].localPosition = new Vector3(180,y,0);
		}
		else if(lootList.Count == 4){
			lootList[0].localPosition = new Vector3(-270,y,0);
			lootList[1].localPosition = new Vector3(-90,y,0);
			lootList[2].localPosition = new Vector3(90,y,0);
			lootList[3].localPosition = new Vector3(270,y,0);
		}
		else{
			return;
		}
		
		lootTable.GetComponent<TweenAlpha>().delay = 1f;
		
		lootTable.SetActive (true);
		GlobatData.gv().isBossFight = true;
		
		audio_manager.stopBGM();
		// The loot sound is played 2.5 seconds later, after the BGM has been stopped, via Invoke
		// by method name, so playMineLootSound must keep that name.
		Invoke ("playMineLootSound", 2.5f);
		
		GlobatData.setLevelTranslation(6, 1, 1, GlobatData.getSceneName(GlobatData.sceneList.scene_CombatResult));
		
	}

	private void playMineLootSound(){
		audio_manager.playUISoundClip(audio_manager.SoundList.mine_loot);
	}
	#endregion

	#region Test Monster Image

	/// <summary>
	/// Steps forward through monsterImageArray with wraparound: with 5 names and index 4, the index
	/// becomes 5 and resets to 0.
	/// </summary>
	public void nextMonImage ()
	{
		
		testMonsterImageIdx ++;
		
		if(testMonsterImageIdx == monsterImageArray.Length){
			testMonsterImageIdx = 0;
		}
		
		
		// The name is used both as the Resources path under Image_Monster/Temp and as the
		// displayed monster name.
		string path = "Image_Monster/Temp/"+monsterImageArray[testMonsterImageIdx];
		
		monsterName.setTextContent(monsterImageArray[testMonsterImageIdx]);
		
		Texture2D img = (Texture2D) Resources.Load (path, typeof(Texture2D));
		
		monsterBreathImage.mainTexture = img;
		monsterImage.SetDimensions(img.width, img.height);
		monsterBreathImage.SetDimensions(img.width, img.height);
		// img.height/2 is integer division, so a 301-pixel image puts the breath image at y -150.
		monsterBreathImage.transform.localPosition = new Vector3(0, -(img.height/2), 0);
		
		monsterBreathImage.transform.GetComponent<TweenPosition>().from = new Vector3 (monsterBreathImage.transform.localPosition.x, monsterBreathImage.transform.localPosition.y, monsterBreathImage.transform.localPosition.z);
		// The breath tween grows the image from its own height to 10 pixels taller.
		monsterBreathImage.GetComponent<TweenHeight> ().from = img.height;
		monsterBreathImage.GetComponent<TweenHeight> ().to = img.height + 10;
		
		setMonsterShadow(img);
		
	}

	public void preMonImage ()
	{
		// Steps backward with wraparound: from index 0 it goes to -1 and then to the last index,
		// Length-1.
		testMonsterImageIdx --;
		
		if(testMonsterImageIdx < 0){
			testMonsterImageIdx = monsterImageArray.Length-1;
		}

		string path = "Image_Monster/Temp/"+monsterImageArray[testMonsterImageIdx];

		monsterName.setTextContent(monsterImageArray[testMonsterImageIdx]);
		
		Texture2D img = (Texture2D) Resources.Load (path, typeof(Texture2D));

		monsterBreathImage.mainTexture = img;
		monsterImage.SetDimensions(img.width, img.height);
		monsterBreathImage.SetDimensions(img.width, img.height);
		monsterBreathImage.transform.localPosition = new Vector3(0, -(img.height/2), 0);
		
		monsterBreathImage.transform.GetComponent<TweenPosition>().from = new Vector3 (monsterBreathImage.transform.localPosition.x, monsterBreathImage.transform.localPosition.y, monsterBreathImage.transform.localPosition.z);
		monsterBreathImage.GetComponent<TweenHeight> ().from = img.height;
		monsterBreathImage.GetComponent<TweenHeight> ().to = img.height + 10;
		
		setMonsterShadow(img);

	}
	#endregion

	#endregion


	#region HP Action
	/// <summary>
	/// Coroutine that waits and then heals; it does nothing unless started with StartCoroutine. A
	/// heal on the enemy waits for the skill's first rune animation delay, and any other heal waits
	/// 0.25 seconds.
	/// </summary>
	IEnumerator healTargetAfterAttack (Player target, Skill skill, uint heal, Buffer buffer)
	{
		bool targetIsEnemy = target == enemy ? true : false;
		float addDelay = 0.25f;
		
		if(targetIsEnemy){
			addDelay = Rune.getRuneAnimateScript(skill.r1).hpChangeDelay;
		}
		
		Debug.Log("addDelay = "+ addDelay);
		
		yield return new WaitForSeconds (addDelay);

		healTarget ( target, heal, buffer);
	}

	/// <summary>
	/// Applies a heal, or turns it into damage under the blasphemy debuffer, then scales it by rune
	/// enhancement and changes the target's HP at once.
	/// </summary>
	private void healTarget(Player target, uint heal, Buffer buffer = null){
		bool targetIsPlayer = target == enemy ? false : true;

		uint finalHeal = heal;

		// Blasphemy turns the heal into damage of the same amount through damageTarget, with no
		// DCN, no skill and the blasphemy buffer passed as the source.
		if(Buffer.checkHasBuffer(target, Rune.RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY)){
			if(targetIsPlayer){
				ShakeSmall();
				displayNormalMessage(fillRuneNameInString(Localization.Get("Combat_MessageBlasphemy"), Rune.RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY));
			}
			else{
				displayFloatingMessage(fillRuneNameInString(Localization.Get("Combat_MessageBlasphemy"), Rune.RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY));
			}

			audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_blasphemy);
			//薰傷
			damageTarget(false, target, finalHeal, null,  Buffer.getBuffer(target, Rune.RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY));
		}
		else{

			// The injuries debuffer cancels the heal, but a heal label reading 0 is still spawned.
			if(Buffer.checkHasBuffer(target, Rune.RuneGameList.RUNE_DEBUFFER_OTH_INJURIES)){
				finalHeal = 0;
			}

			applyHealVisualEffect ( null, finalHeal, targetIsPlayer, false);

			if(targetIsPlayer){

				if(buffer != null){

					Rune r;
					Skill s;

					//safe check to prevent enhance rune gem in skill
					if(GlobatData.checkHaveRuneGem(buffer.ID)){
						r = Rune.getPlayerRune(buffer.ID);
						s = Skill.composePlayerSkill(buffer.ID);
					}
					else{
						r = Rune.getBaseRune(buffer.ID);
						s = Skill.composeTempSkill(buffer.ID, buffer.LV);
					}
					
					// Only enhanced runes scale the heal, by the element factor for the target's
					// crystal type, rounded up: 33 with a factor of 1.5 gives 49.5, which becomes
					// 50.
					if(r.EnhancePower > 0){
						float enhanceHeal = (float)finalHeal * Buffer.getElementEffectValue(s,player.crystalType);
						finalHeal = (uint)Mathf.CeilToInt(enhanceHeal);
					}
				}

				setPlayerHP( (float) finalHeal);
			}
			else{
				
				if(buffer != null){
					Rune r = Rune.getEnhancedRune(buffer.ID, buffer.LV);
					if(r.EnhancePower > 0){
						Skill s = Skill.composeTempSkill(buffer.ID, buffer.LV);
						float enhanceHeal = (float)finalHeal * Buffer.getElementEffectValue(s,enemy.crystalType);
						finalHeal = (uint)Mathf.CeilToInt(enhanceHeal);
					}
				}
				
				setEnemyHP( (float) finalHeal);
			}

			//中回DAP
			Player otherSide = targetIsPlayer ? enemy : player;
			// When the other side carries the DAP energy-absorption buffer, a further heal label
			// is shown for its probability as a percentage of the heal. For example, 200 at 30
			// gives 60. No HP is set for it here.
			Buffer dap = Buffer.getBuffer(otherSide, Rune.RuneGameList.RUNE_MON_BUFFER_DAP_ENERGY_ABSORPTION);
			if(dap != null){
				uint dapHeal = (uint)((float)finalHeal*(dap.probability/100f));
				applyHealVisualEffect(null, dapHeal, targetIsPlayer, false);
			}
		}
	}

	/// <summary>
	/// Like healTargetAfterAttack: a player's skill hit on the enemy waits for the rune's
	/// hpChangeDelay, and everything else waits 0.25 seconds.
	/// </summary>
	IEnumerator damageTargetAfterAttack(bool applyDCN, Player target, uint damage, Skill skill, Buffer buffer){ 
		
		bool casterIsPlayer = target == enemy ? true : false;
		float addDelay = 0.25f;
		
		if(casterIsPlayer && skill != null){
			addDelay = Rune.getRuneAnimateScript(skill.r1).hpChangeDelay;
		}

		Debug.Log("addDelay = "+ addDelay);
		
		yield return new WaitForSeconds (addDelay);
		
		damageTarget (applyDCN, target, damage, skill, buffer);
	}

	/// <summary>
	/// Total damage is the base plus the target's DMG debuffers plus the DCN value, which is
	/// negative or zero. For example, 100 + 10 − 20 gives 90. DAP then adds its percentage: at 50
	/// that is 45, so HP falls by 135.
	/// </summary>
	private void damageTarget(bool applyDCN, Player target, uint damage, Skill skill = null, Buffer buffer = null){

		bool targetIsPlayer = target == player ? true : false;

		//攻buffer
		int dMGValue = check_DMG_Buffer(target, buffer);

		//反buffer	(applyDCN決定任否有機會啟動DCN, 如果不啟動會返回0)
		int dCNValue = 0;
		float hpChangeDelay = 0f;

		if(applyDCN){
			Player caster = targetIsPlayer ? enemy : player;
			dCNValue = check_DCN_Buffer(caster, target, skill);
		}

		damage = damage+ (uint)dMGValue + (uint)dCNValue;

		//DAP		
		int dAPValue = 0;

		if(targetIsPlayer){
			dAPValue = check_DAP_Buffer(enemy, player, skill, buffer, (int)damage, false);
		}
		else{
			dAPValue = check_DAP_Buffer(player, enemy, skill, buffer, (int)damage, false);
		}

		// The visual effect returns the delay used for the hit sound and label, and the HP change
		// is started after that same delay so the number and the bar change together.
		hpChangeDelay = applyAttackVisualEffect(skill, damage+ (uint)dAPValue, !targetIsPlayer, false, false, false, false, buffer);

		if(!targetIsPlayer){
			// The sum is widened to long before negating so the uint damage becomes a negative HP
			// delta.
			float d = ((long)damage+dAPValue)*-1;
			StartCoroutine(setEnemyHPWait( d, hpChangeDelay ));
		}
		else{
			float d = ((long)damage+dAPValue)*-1;
			StartCoroutine(setPlayerHPWait( d, hpChangeDelay ));
		}
	}

	IEnumerator damageTargetByEFTAttackDelay(bool applyDCN, Player target, int damage, Skill skill, Buffer buffer, bool criticalHit){ 
		
		bool casterIsPlayer = target == enemy ? true : false;
		float addDelay = 0.25f;
		
		if(casterIsPlayer && skill != null){
			addDelay = Rune.getRuneAnimateScript(skill.r1).hpChangeDelay;
		}
		
		
		Debug.Log("addDelay = "+ addDelay);
		
		yield return new WaitForSeconds (addDelay);
		damageTargetByEFTAttack(applyDCN, target, damage, skill, buffer, criticalHit);
		
		
	} 

	/// <summary>
	/// Same flow as damageTarget with signed damage. The red-attack buffer doubles a red rune's hit
	/// on the enemy, and a critical hit doubles again, so both together give four times the base
	/// before DMG and DCN are added.
	/// </summary>
	private void damageTargetByEFTAttack(bool applyDCN, Player target, int damage, Skill skill, Buffer buffer = null, bool criticalHit = false){

		bool targetIsPlayer = target == player ? true : false;

		//攻buffer
		int dMGValue = check_DMG_Buffer(target, buffer);

		//反buffer	(applyDCN決定任否有機会啟動DCN, 如果不啟動會返回0)
		int dCNValue = 0;
		float hpChangeDelay = 0f;
		
		if(applyDCN){
			Player caster = targetIsPlayer ? enemy : player;
			dCNValue = check_DCN_Buffer(caster, target, skill); // dCNVale 為　負
		}

		//---------------------
		//check player & ruby evo
		if( !targetIsPlayer && skill != null && Buffer.checkHasBuffer(player, Rune.RuneGameList.RUNES_BUFFER_RED_ATTACK) && Rune.getBaseRune(skill.r1).Type == Crystal.CrystalType.RED){
			damage = damage*2;
		}

		//---------------------
		
		//---------------------
		//check critical hit
		if(criticalHit){
			damage = damage*2;
		}
		//---------------------
		
		damage = damage + dMGValue + dCNValue; // dCNVale 為　負

		//DAP		
		int dAPValue = 0;
		
		if(targetIsPlayer){
			dAPValue = check_DAP_Buffer(enemy, player, skill, buffer, damage, criticalHit); // dAPValue 為　正
		}
		else{
			dAPValue = check_DAP_Buffer(player, enemy, skill, buffer, damage, criticalHit); // dAPValue 為　正
		}
		
		hpChangeDelay = applyAttackVisualEffect(skill, (uint)(damage + dAPValue), !targetIsPlayer, criticalHit, false, false, false, buffer);
		
		Debug.Log ("damage + dapValue " + (damage+ dAPValue));
		
		if(!targetIsPlayer){

			float d = (damage+ dAPValue)*-1;
			StartCoroutine(setEnemyHPWait( d, hpChangeDelay ));
		}
		else{
			float d = (damage+ dAPValue)*-1;
			StartCoroutine(setPlayerHPWait( d, hpChangeDelay ));
		}

		// The final amount is stored per side as the last damage caused, for the revenge blade.
		if(targetIsPlayer ){
			RevengeBladeDamage_CausedByEnemy = (uint)(damage+ dAPValue);
		}
		else{
			RevengeBladeDamage_CausedByPlayer = (uint) (damage+ dAPValue);

		}
	}

	/// <summary>
	/// Skips the DMG, DCN and DAP checks and applies the HP change after a fixed one-second wait.
	/// </summary>
	private void directDamageTarget (Player target, uint damage, Skill skill, Buffer buffer){
		bool targetIsPlayer = target == player ? true : false;
		
		applyAttackVisualEffect(skill, damage, !targetIsPlayer, false, false, false, false, buffer);
		
		if(!targetIsPlayer){
			StartCoroutine(setEnemyHPWait( (long)(damage * ulong.MaxValue), 1));
		} 
		else{
			StartCoroutine(setPlayerHPWait( (long)(damage * ulong.MaxValue), 1));
		}
	}
	#endregion

	#region HP Display
	/// <summary>
	/// Signed change of the player's HP, kept in 0..maxHp; at 0 the fight is lost.
	/// </summary>
	private void setPlayerHP(float delta){
		// Once combatFinish is set, HP changes from coroutines still pending are ignored, so a
		// fight cannot be both won and lost.
		if(combatFinish)
			return;
		player.hp = Mathf.Clamp(player.hp + delta, 0, player.maxHp);
		// The label's current number becomes the new start of the animation and its timer is
		// reset, so updateHPBar counts from what is shown toward the new HP.
		playerDisplayHP = playerHpLabelDisplayNumber;
		currentDur_HP_player = 0;
		if(player.hp <= 0)
			combatLose();
	}

	/// <summary>
	/// Signed change of the monster's HP, kept in 0..maxHp; at 0 the fight is won.
	/// </summary>
	private void setEnemyHP(float delta){
		if(combatFinish)
			return;
		if(delta < 0)
			lastDamage_PlayerCause = (int)-delta;
		enemy.hp = Mathf.Clamp(enemy.hp + delta, 0, enemy.maxHp);
		currentEnemyHPDisplayValue = enemyHpLabelDisplayNumber;
		currentDur_HP_enemy = 0;
		if(enemy.hp <= 0)
			combatVictory();
	}

	IEnumerator setPlayerHPWait(float delta, float delay){
		yield return new WaitForSeconds(delay);
		// The player's last damage is recorded here rather than in setPlayerHP, so only delayed HP
		// changes set it.
		if(delta < 0)
			lastDamage_EnemyCause = (int)-delta;
		setPlayerHP(delta);
	}

	IEnumerator setEnemyHPWait(float delta, float delay){
		yield return new WaitForSeconds(delay);
		setEnemyHP(delta);
	}

	/// <summary>
	/// The HP labels count toward the current HP within VALUE_CHANGE_DURATION, and the bars follow.
	/// </summary>
	private void updateHPBar(){
		// Must run every frame because it advances by Time.deltaTime. Lerp clamps its fraction at
		// 1, so after VALUE_CHANGE_DURATION the label equals the HP. For example, going from 100
		// to 60 with a duration of 0.5, it reads 80 after 0.25 seconds.
		if(enemyHpLabelDisplayNumber != (int)enemy.hp){
			currentDur_HP_enemy += Time.deltaTime;
			enemyHpLabelDisplayNumber = (int)Mathf.Lerp(currentEnemyHPDisplayValue, (int)enemy.hp, currentDur_HP_enemy / VALUE_CHANGE_DURATION);
			enemyHPLabel.text = enemyHpLabelDisplayNumber + "/" + (int)enemy.maxHp;
			enemyHPBar.fillAmount = enemyHpLabelDisplayNumber / enemy.maxHp;
		}
		if(playerHpLabelDisplayNumber != (int)player.hp){
			currentDur_HP_player += Time.deltaTime;
			playerHpLabelDisplayNumber = (int)Mathf.Lerp(playerDisplayHP, (int)player.hp, currentDur_HP_player / VALUE_CHANGE_DURATION);
			playerHPLabel.text = playerHpLabelDisplayNumber + "/" + (int)player.maxHp;
			playerHPBar.fillAmount = playerHpLabelDisplayNumber / player.maxHp;
		}
	}

	private void setMonsterShadow(Texture2D img){
		// The shadow is as wide as the monster and a fifth of its height, under its feet.
		monsterShadowImage.SetDimensions(img.width, img.height / 5);
		// For a height of 400 the shadow is 80 tall and centred at y −240, so it spans −280 to
		// −200, just below the monster's lower edge at −200.
		monsterShadowImage.transform.localPosition = new Vector3(0, -(img.height / 2) - img.height / 10, 0);
	}
	#endregion

	#region Hit Visual Effect
	/// <summary>
	/// Spawns the damage number (or Block / Dodge), plays the hit sound, shakes or flashes the one
	/// who is hit. Returns the delay after which the HP changes.
	/// </summary>
	private float applyAttackVisualEffect(Skill skill, uint damage, bool attackerIsPlayer, bool isCritical, bool isBlock, bool isDodge, bool isMiss, Buffer buffer){
		// A player's skill hit waits for the rune animation's delay; buffer hits, monster hits and
		// hits without a skill wait 0.25 seconds.
		float delay = 0.25f;
		if(attackerIsPlayer && skill != null && buffer == null)
			delay = Rune.getRuneAnimateScript(skill.r1).hpChangeDelay;

		// The label is placed on the side being hit: on the monster when the player attacks,
		// otherwise on the player's buffer container.
		GameObject parent = attackerIsPlayer ? monsterContainer : playerBufferContainer;
		GameObject label = NGUITools.AddChild(parent, (GameObject)Resources.Load("Prefabs/Label_Damage"));
		randomDamagePosition damageLabel = label.GetComponent<randomDamagePosition>();
		damageLabel.damageNumber = (int)damage;
		damageLabel.startDelay = delay;
		damageLabel.isCritical = isCritical;
		damageLabel.isBlock = isBlock;
		damageLabel.isDodge = isDodge || isMiss;
		damageLabel.attackerIsPlayer = attackerIsPlayer;

		if(isBlock){
			// The block shield only appears when the player blocks a monster's attack; the block
			// sound plays in both directions.
			if(!attackerIsPlayer)
				blockSuccessShield.gameObject.SetActive(true);
			audio_manager.playUISoundClip(audio_manager.SoundList.combat_btn_block);
		}
		else if(isDodge || isMiss){
			// The monster's dodge zooms the background and plays its sound from Update.
			if(attackerIsPlayer){
				hit_miss_snd_enemy = audio_manager.SoundList.combat_dodge;
				dodgeCameraStart = true;
			}
			else
				audio_manager.playUISoundClip(hit_miss_snd_player);
		}
		else if(attackerIsPlayer){
			StartCoroutine(audio_manager.playRuneSoundClipDelay(hit_snd_player, delay));
			monsterImage.GetComponent<combatScreen_monsterImage>().beHit();
			// A critical hit by the player also spawns a blood sprite on the monster.
			if(isCritical)
				NGUITools.AddChild(monsterContainer, (GameObject)Resources.Load("Prefabs/Sprite_Blood"));
		}
		else{
			StartCoroutine(audio_manager.playRuneSoundClipDelay(hit_snd_enemy, delay));
			ShakeSmall();
		}
		return delay;
	}

	private void applyHealVisualEffect(Skill skill, uint heal, bool targetIsPlayer, bool isCritical){
		GameObject parent = targetIsPlayer ? playerBufferContainer : monsterContainer;
		GameObject label = NGUITools.AddChild(parent, (GameObject)Resources.Load("Prefabs/Label_Heal"));
		randomDamagePosition healLabel = label.GetComponent<randomDamagePosition>();
		healLabel.damageNumber = (int)heal;
		healLabel.isCritical = isCritical;
		// The label is marked with the healing side's opponent as the attacker, the same way a hit
		// on that side is labelled.
		healLabel.attackerIsPlayer = !targetIsPlayer;
		audio_manager.playRuneSoundClip(targetIsPlayer ? heal_snd_player : heal_snd_enemy);
	}
	#endregion

	#region Damage Buffer
	/// <summary>
	/// DMG debuffers on the target add their power to every hit it takes.
	/// </summary>
	private int check_DMG_Buffer(Player target, Buffer buffer){
		int value = 0;
		// Buffers are matched by the text of their ID containing _DMG_. Each match's power is
		// truncated to int and summed, and its icon is highlighted.
		foreach(Buffer b in target.debuf){
			if(b.ID.ToString().Contains("_DMG_")){
				value += (int)b.power;
				spotBufIcon(b, target);
			}
		}
		return value;
	}

	/// <summary>
	/// DCN buffers (armour, fields) of the one who is hit take their power in percent off the
	/// skill's damage, so the value is negative and never more than the skill's power.
	/// </summary>
	private int check_DCN_Buffer(Player caster, Player target, Skill skill){
		if(skill == null)
			return 0;
		// Example: a skill rune power of 80 with DCN buffers of 30 and 50 gives 80 percent, so the
		// value is −64. With a total of 100 percent or more the hit loses all 80.
		float skillPower = Rune.getEnhancedRune(skill.r1, skill.r1Lv).power;
		float percent = 0;
		foreach(Buffer b in target.buf){
			if(b.ID.ToString().Contains("_DCN_")){
				percent += b.power;
				spotBufIcon(b, target);
			}
		}
		return -(int)(skillPower * Mathf.Min(percent, 100f) / 100f);
	}

	/// <summary>
	/// DAP debuffers of the one who is hit add their power in percent to the damage.
	/// </summary>
	private int check_DAP_Buffer(Player caster, Player target, Skill skill, Buffer buffer, int damage, bool critical){
		int value = 0;
		// Each DAP debuffer adds its percentage of the damage, truncated per buffer: 200 at 25
		// gives 50. No damage, or damage of zero or less, yields zero.
		foreach(Buffer b in target.debuf){
			if(b.ID.ToString().Contains("_DAP_") && damage > 0){
				value += (int)(damage * b.power / 100f);
				spotBufIcon(b, target);
			}
		}
		return value;
	}
	#endregion

}
