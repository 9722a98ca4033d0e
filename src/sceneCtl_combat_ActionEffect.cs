/*
 * Runs the combat scene's rune and monster-skill effects. Each add method loads an NGUI prefab
 * from Resources and attaches it under "UI Root", gRoot or a combat panel, keeping it in a field
 * or list. The matching remove or break method destroys that object later. The public press,
 * damage and heal methods turn those effects into calls to damageTarget, healTarget and the buffer
 * helpers. The displayed* flags make each first warning appear only once, and the enemy daze flags
 * decide when the shared daze effect is shown or destroyed. Several steps are delayed through
 * coroutines or through Invoke, which finds its target method by its name string.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Linq;


public partial class sceneCtl_combat : MonoBehaviour 
{

	/// <summary>
	/// Shows a warning banner by attaching Panel_CombatWarningMessage under "UI Root". If that root
	/// is missing, the error is logged and nothing is shown.
	/// </summary>
	private void displayWarningMessage ( string message )
	{		
		GameObject rootObj = GameObject.Find("UI Root");
		if(rootObj == null)
		{
			Debug.LogError("displayWarningMessage: Can't find root object");
			return;
		}
		Debug.Log ("displayWarningMessage");
		GameObject prefab = (GameObject)Resources.Load("Prefabs/Panel_CombatWarningMessage");  
		GameObject nguiGameObject = NGUITools.AddChild(rootObj, prefab);
		nguiGameObject.GetComponent<combatWarningMessage>().setDisplayString(message);
	}

	
	/// <summary>
	/// Coroutine: waits addDelay seconds and then shows the message, so it must be started with
	/// StartCoroutine.
	/// </summary>
	IEnumerator displayNormalMessageDelay(string message, float addDelay)
	{
		yield return new WaitForSeconds (addDelay);
		displayNormalMessage (message);
	}

	/// <summary>
	/// Uses the same combatWarningMessage component as the warning banner, but on the
	/// Panel_CombatNormalMessage prefab, so only the prefab's look differs.
	/// </summary>
	public void displayNormalMessage ( string message )
	{		
		GameObject rootObj = GameObject.Find("UI Root");
		if(rootObj == null)
		{
			Debug.LogError("displaySkillAdjustMessage: Can't find root object");
			return;
		}
		Debug.Log ("displayNormalMessage");
		GameObject prefab = (GameObject)Resources.Load("Prefabs/Panel_CombatNormalMessage");  
		GameObject nguiGameObject = NGUITools.AddChild(rootObj, prefab);
		nguiGameObject.GetComponent<combatWarningMessage>().setDisplayString(message);
	}

	IEnumerator addParticleDelay( string path, GameObject parent, float addDelay )
	{
		yield return new WaitForSeconds (addDelay);
		
		// ParticleSystemAutoDestroy is added to the loaded prefab itself when it is missing. Every
		// clone made from that prefab afterwards carries it.
		GameObject effectOrgObj = (GameObject)Resources.Load (path);
		if (effectOrgObj.GetComponent<ParticleSystemAutoDestroy> () == null) {
			effectOrgObj.AddComponent<ParticleSystemAutoDestroy>();		
		}		
		NGUITools.AddChild (parent, effectOrgObj);
		
	}

	public void playLootSound()
	{
		audio_manager.playUISoundClip (audio_manager.SoundList.combatResult_gotLoot);
	}

	void gameGuide_FirstAttack()
	{
		// Acts only during the guide combat, and only until the guide records its first hit. The
		// pause button flag is set before the guide is told.
		if (GlobatData.gv ().isGuideCombat && !guideScript.firstBeAttack) 
		{
			Debug.Log ("gameGuide_FirstAttack");
			pauseFlag_pauseBtn = true;
			guideScript.firstBeAttacked ();
		}
	}

	void specialRuneEffectChk()
	{
		// Only the two ghoul monsters grow food. The list is capped at 5, and that check runs
		// before the random roll, so a full list never adds more.
		if (enemy.ID == Monster.MonsterList.MON026_GHOUL || enemy.ID == Monster.MonsterList.MON089_MUTATION_GHOUL) {
			if (ghoulFoodList.Count < 5 && GlobatData.rndValue (1, 3) == 3) { // 33% percent to have food
				addGhoulFood ();	
			}
		}
	}

	void addGhoulFood()
	{	
		if (!displayedGhoulFoodWarning)
		{
			displayedGhoulFoodWarning= true;
			displayWarningMessage(Localization.Get ("Combat_MessageClickGhoulFood"));
		}	

		Debug.Log ("addGhoulFood " + (monsterImage.width/2) * -1 + " " + (monsterImage.width/2));
		// The x offset is drawn across the monster image's width around its centre. For example, a
		// width of 300 passes -150 and 150.
		float xRange = GlobatData.rndValue ( (monsterImage.width/2)*-1, (monsterImage.width/2)); // within monster area				
		Debug.Log ("xRange = " + xRange);
	
		// World pos
		GameObject rootObj = GameObject.Find("UI Root");
		if(rootObj == null)
		{
			Debug.LogError("addGhoulFood: Can't find root object");
			return;
		}
		
		GameObject prefab = (GameObject)Resources.Load ("Screen_Combat/runeEffect/combatEffect_corpse");  
		GameObject nguiGameObject = NGUITools.AddChild (rootObj, prefab);
		// x is the random offset, and y is taken from symbolPanel's local y.
		nguiGameObject.transform.localPosition = new Vector3 (xRange, symbolPanel.transform.localPosition.y, 0); /// Monster position in sceneCtl_combat
		// Drawn one depth above the monster's breath image so the food shows over the monster.
		nguiGameObject.GetComponent<UIWidget> ().depth = monsterBreathImage.GetComponent<UIWidget> ().depth + 1;
		
		ghoulFoodList.Add (nguiGameObject.GetComponent<runeEffect_corpse> ());

		// gGhoulFoodNumber mirrors ghoulFoodList.Count. The add, remove and break methods each
		// rewrite it after changing the list.
		GlobatData.gv ().gGhoulFoodNumber = ghoulFoodList.Count;

	}

	/// <summary>
	/// Destroys every food effect, empties the list and returns how many there were. An empty list
	/// returns 0.
	/// </summary>
	int removeGhoulFood()
	{
		int count = 0;

		foreach(runeEffect_corpse item in ghoulFoodList)
		{
			count++;
			item.destoryEffect();
		}

		ghoulFoodList.Clear ();

		GlobatData.gv ().gGhoulFoodNumber = ghoulFoodList.Count;

		Debug.Log ("removeGhoulFood " + count);

		return count;
	}

	public void breakGhoulFood(runeEffect_corpse food)
	{	
		Debug.Log ("breakGhoulFood " + ghoulFoodList.Count);
		food.destoryEffect ();
		// The food is removed by reference after its effect is destroyed, and the global counter
		// is updated to the new count.
		ghoulFoodList.Remove (food);

		GlobatData.gv ().gGhoulFoodNumber = ghoulFoodList.Count;
		Debug.Log ("breakGhoulFood " + ghoulFoodList.Count);
	}

	void addDevilFetus(int damageInterval, int damageValue)
	{
		if (!displayedDevilFetus) {
			displayedDevilFetus = true;		
			displayWarningMessage( Localization.Get ("Combat_MessageDevilFetus"));
		}
		
		Debug.Log ("addDevilFetus");

		
		GameObject prefab = (GameObject)Resources.Load ("Screen_Combat/runeEffect/combatEffect_devilFetus");  
		GameObject nguiGameObject = NGUITools.AddChild (gRoot, prefab);

		// Half the fetus texture width is used as a margin, so the random position keeps the whole
		// sprite inside the monster area. For example, a monster 400 wide and 300 high with a
		// fetus 60 wide gives x between -170 and 170 and y between -120 and 0.
		int size = nguiGameObject.GetComponent<UITexture> ().width;
		size = size / 2;
		
		// Set current position to random position within monster area
		float xRange = GlobatData.rndValue ((monsterImage.width / 2) * -1 + size, (monsterImage.width / 2) - size);
		float yRange = GlobatData.rndValue ((monsterImage.height / 2) * -1 + size, 0);
		
		nguiGameObject.transform.localPosition = new Vector3 (xRange, yRange, 0); /// Monster position in sceneCtl_combat
		nguiGameObject.GetComponent<UIWidget> ().depth = monsterBreathImage.GetComponent<UIWidget> ().depth + 1;
		// The fetus keeps its own damage interval and value, which it passes back through
		// runeEffect_DevilFetus_damage.
		nguiGameObject.GetComponent<runeEffect_devilFetus> ().damageInterval = damageInterval;
		nguiGameObject.GetComponent<runeEffect_devilFetus> ().damageValue = damageValue;
		
		// The tween is rebuilt from the random spot, so the fetus bobs between there and a point
		// 20 units higher, not around the prefab's own position.
		nguiGameObject.GetComponent<TweenPosition> ().from = new Vector3 (nguiGameObject.transform.localPosition.x, nguiGameObject.transform.localPosition.y, nguiGameObject.transform.localPosition.z); 
		nguiGameObject.GetComponent<TweenPosition> ().to = new Vector3 (nguiGameObject.transform.localPosition.x, nguiGameObject.transform.localPosition.y + 20, nguiGameObject.transform.localPosition.z); 

		devilFetusList.Add (nguiGameObject.GetComponent<runeEffect_devilFetus> ());
	}

	/// <summary>
	/// Removes the oldest fetus first. Returns false only when the list is empty, and callers use
	/// that to decide whether a hit was absorbed.
	/// </summary>
	bool breakDevilFetus()
	{
		if (devilFetusList.Count != 0) {						
			Debug.Log ("breakDevilFetus " + devilFetusList.Count);
			devilFetusList [0].destoryEffect ();
			devilFetusList.RemoveAt (0);
			return true;
		}
		return false;
	}

	void removeDevilFetus()
	{		
		foreach (runeEffect_devilFetus item in devilFetusList) {
			item.destoryEffect ();
		}	
		devilFetusList.Clear ();
	}

	public void runeEffect_DevilFetus_damage(int damage)
	{
		ShakeSmall ();
		// Fetus damage always hits the player.
		damageTarget (false, player, (uint)damage,null, null);
		audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.damage_thorns);
	}

	void ComposeEffect_HundredFist_add()
	{
		GameObject prefab = (GameObject)Resources.Load("Particle/Particle_HundredFist");  

		if (prefab != null)
		{		
			gEffectHundredFist = NGUITools.AddChild(gRoot,prefab);
		}

		audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.effect_hundredFist);

		// The effect lasts for the base rune's time, while each hit's damage comes from the
		// player's rune.
		Rune re = Rune.getBaseRune(Rune.RuneGameList. RUNE_COMPOSE_HUNDRED_FIST );
		gFlag_HundredFist = true;
		displayFloatingMessage (Localization.Get ("Combat_MessageHundredFist"));
		// Invoke finds the method by its name string, so renaming ComposeEffect_HundredFist_remove
		// silently stops the effect from ending.
		Invoke ("ComposeEffect_HundredFist_remove", re.time);
	}
	
	void ComposeEffect_HundredFist_remove()
	{		
		gFlag_HundredFist = false;
		if (gEffectHundredFist != null)
		DestroyObject (gEffectHundredFist);
	}

	public void ComposeEffect_HundredFist_damage()
	{		
		Rune re =  Rune.getPlayerRune (Rune.RuneGameList. RUNE_COMPOSE_HUNDRED_FIST );
		
		// Any devil fetus soaks the hit first. One fetus is removed, and the enemy takes no damage
		// and keeps its buffers.
		if (breakDevilFetus ()) {
			return;			
		}
		
		damageTarget (false, enemy, (uint)re.power);		
		removeBufferBySkill (Rune.RuneGameList.RUNE_GROUP_1_BE_ATTACKED, true, enemy);
		removeBufferBySkill (Rune.RuneGameList.RUNE_GROUP_1_BE_ATTACKED, false, enemy);
		
		// The attack is passed on as a composed player skill built from the rune's ID, with the
		// rune power as an int.
		check_AAP_Buffer(player , enemy, Skill.composePlayerSkill( re.ID), (int)re.power);
	}

	public void mushroomFogSwitch(bool sw)
	{
		Buffer buffer = Buffer.getBuffer (enemy, Rune.RuneGameList.RUNE_MON_BUFFER_MUSHROOM_FOG);
		// Adds the fog buffer's probability to the enemy's dodge when switched on and subtracts it
		// when switched off. Calls must therefore alternate on and off for the dodge to return to
		// its old value.
		float value = sw ? buffer.probability : -buffer.probability;
		setAbilityValue (enemy, playerAbility.ABILITY_DODGE, value);					
		gFlag_MushroomFog = sw;
	}

	void addFlare()
	{
		if (!displayedFlare) {
			displayedFlare = true;		
			displayWarningMessage( Localization.Get( "Buffer_MessageFlare"));
		}
		Debug.Log ("addFlare ");		
		GameObject prefab = (GameObject)Resources.Load ("Screen_Combat/runeEffect/Panel_flare");  
		// The flare is kept in effect_flare so removeFlare can fade it out later.
		effect_flare = NGUITools.AddChild (gRoot, prefab);
	}
	
	void removeFlare()
	{
		if (effect_flare != null)
		{
			effect_flare.GetComponent<TweenAlpha>().PlayForward();		
			// Destruction waits for the fade's duration plus one second, so the fade-out can
			// finish first.
			Object.DestroyObject(effect_flare, effect_flare.GetComponent<TweenAlpha>().duration + 1);
		}
	}

	void addSand()
	{
		if (!displayedSand) {
			displayedSand = true;		
			displayWarningMessage( Localization.Get( "Buffer_MessageSand"));
		}
		Debug.Log ("addSand ");		
		
		GameObject prefab = (GameObject)Resources.Load ("Screen_Combat/runeEffect/Panel_Sand");  
		// Sand sits under symbolPanel, not gRoot, so it covers the symbol area.
		effect_sand = NGUITools.AddChild (symbolPanel.gameObject, prefab);
	}
	
	void removeSand()
	{
		if (effect_sand != null)
		{
			effect_sand.GetComponent<runeEffect_sand>().stopEffect ();
			// stopEffect runs first, and the object is destroyed 2 seconds later.
			Object.DestroyObject (effect_sand, 2f);
		}
	}

	public void runeEffect_Thorns_press(int damage)
	{		
		// Damage is applied only while the player still has the thorns debuff, and that buffer is
		// passed to damageTarget.
		Buffer buffer = Buffer.getBuffer (player, Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS);

		if (buffer != null)
		{
			ShakeSmall ();
			damageTarget(false, player, (uint)damage,null, buffer);

			audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.damage_thorns);
		}

	}

	void addMagicBomb()
	{
		if (!displayedBomb) {
			displayedBomb = true;		
			displayWarningMessage( Localization.Get ("Buffer_MessageMagicBomeAdd"));
		}
		Debug.Log ("addMagicBomb ");
		
		GameObject prefab = (GameObject)Resources.Load ("Screen_Combat/runeEffect/Panel_runeEffect_MagicBomb");  
		// The bomb goes on one randomly chosen QTE button. randomMagicBombPos later moves it by
		// reparenting it and resetting its local position to the button's centre.
		GameObject qteButton = qteButtons [GlobatData.rndValue (0, 5)];
		effect_GoblinMine = NGUITools.AddChild (qteButton, prefab);
	}
	
	void randomMagicBombPos()
	{
		if (effect_GoblinMine != null)
		{
			effect_GoblinMine.GetComponent<TweenScale> ().Toggle ();
			effect_GoblinMine.transform.parent = qteButtons [GlobatData.rndValue (0, 5)].transform;
			effect_GoblinMine.transform.localPosition = new Vector3 (0, 0, 0);
		}
	}
	
	void removeMagicBomb()
	{
		if (effect_GoblinMine != null)
		{
			effect_GoblinMine.GetComponent<runeEffect_MagicBomb>().destoryEffect ();
		}
	}

	public void runeEffect_MagicBomb_press(int damage)
	{		
		Buffer buffer = Buffer.getBuffer (player, Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB);

		if (buffer != null)
		{
			ShakeSmall ();
			// The damage comes from the buffer's power. The buffer is then removed, so one bomb
			// hurts the player only once.
			damageTarget(false, player, (uint)buffer.power,null, buffer);
			removeBuffer( Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB, player);		
		}		
	}

	public void addGamblerStrikeEffect()
	{
		// Resets the press guard so the new gamble panel accepts exactly one press.
		gambleBtnIsPressed = false;
		foreach (GameObject item in qteButtons) {
			item.GetComponent<UISprite>().enabled = false;
		}

		GameObject prefab = (GameObject)Resources.Load ("Screen_Combat/runeEffect/Panel_gambleStrike");  
		gamblerStrikePanel = NGUITools.AddChild (gRoot, prefab);
		audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.effect_gamble_strike_wait);
	}

	public void pressGamblerStrikeBtn()
	{
		
		// Later presses are ignored until addGamblerStrikeEffect clears the flag again.
		if (!gambleBtnIsPressed)
		{
			gambleBtnIsPressed = true;		
			gamblerStrikePanel.GetComponent<TweenAlpha> ().PlayReverse ();
			Invoke("removeGamblerStrikeEffect", 0.5f);
			
			// The cooldown starts from the base total each time, then the snatch-weapon buffer
			// adds its power when the skill's first rune is an attack rune. For example, a base of
			// 5 plus a power of 2 gives 7.
			currentPlayerSkill.coolDownTotalTemp = currentPlayerSkill.coolDownTotal;
			
			// Snatch weapon effect
			Buffer buffer = Buffer.getBuffer (enemy, Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON);		
			if(buffer != null && Rune.runeIsAttackGroup(currentPlayerSkill.r1))
			{ 
				displayNormalMessage( Localization.Get( "Combat_MessageSnatchWeaponActive"));
				currentPlayerSkill.coolDownTotalTemp += buffer.power;
			}
		
			
			currentPlayerSkill.coolDownCurrent = currentPlayerSkill.coolDownTotalTemp;	

			// Grays the skill button and shows the rune's cooldown image. That image is packed
			// into a 256x256 texture and set as the cooldown sprite atlas's material, which
			// applies to every sprite drawn from that atlas.
			UITexture component_texture = currentSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>();		
			pressSkillBtn component_script = currentSkillBtn.GetComponent<pressSkillBtn>();
			
			component_texture.color = Color.gray;			
			
			// Set cool down sprite
			UISprite sprite_coolDown = currentSkillBtn.transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();		
			string path = GlobatData.getRuneCoolDownImage (currentPlayerSkill.r1);		
			Texture2D coolDownImage = (Texture2D) Resources.Load (path, typeof(Texture2D));
			Texture2D[] textures = new Texture2D[] { coolDownImage };		
			Texture2D texture = new Texture2D (256, 256);
			texture.PackTextures (textures, 1, 256);		
			Material material = new Material (Shader.Find ("Unlit/Transparent Colored"));		
			material.mainTexture = texture;	
			sprite_coolDown.atlas.spriteMaterial = material;
			
			component_script.coolDownCount();			
			setDuringCombo (false);

			int random = GlobatData.rndValue(1, 6);
			int result = 1;
			Rune re = Rune.getPlayerRune(Rune.RuneGameList.RUNE_COMPOSE_GAMBLER_STRIKE);
			// Rolls 1 to 4 give that same damage, 5 gives the rune's power and 6 gives its
			// probability as an int. Any other roll leaves result at 1.
			switch(random)
			{
			case 1: result = 1; break;			
			case 2: result = 2; break;	
			case 3: result = 3; break;	
			case 4: result = 4; break;	
			case 5: result = (int)re.power; break;
			case 6: result = (int)re.probability; break;
			}




			// The success sound plays only for the two rune-based outcomes, and it is delayed 0.5
			// s to match the panel fade.
			if (random >= 5)
			{
				StartCoroutine (audio_manager.playRuneSoundClipDelay (audio_manager.RuneSoundList.hit_gamble_strike_success, 0.5f));			
			}
			else
			{
				StartCoroutine (audio_manager.playRuneSoundClipDelay (audio_manager.RuneSoundList.hit_gamble_strike_fail, 0.5f));			
			}




			string damageString = Localization.Get ("Combat_MessageGamblerStrike");
			damageString = fillRuneNameInString(damageString, Rune.RuneGameList.RUNE_COMPOSE_GAMBLER_STRIKE);				
			// The message template has its rune name and damage placeholders filled before
			// display.
			damageString = damageString.Replace("<damage>", result.ToString());	
			displayFloatingMessage(damageString);			
			damageTargetByEFTAttack(true, enemy, result, Skill.composePlayerSkill (Rune.RuneGameList.RUNE_COMPOSE_GAMBLER_STRIKE));			
		}
	}

	public void removeGamblerStrikeEffect()
	{
		displaySkillBtn ();
	}

	void enableQTESprite()
	{

		enableSkillButton ();
		// Turns the QTE sprites back on after addGamblerStrikeEffect hid them, and enables the
		// skill buttons.
		foreach (GameObject item in qteButtons) {
			item.GetComponent<UISprite>().enabled = true;
		}
	}	

	void addGluttonyRat( int number, int healValue )
	{ 
		for (int i = 0; i < number; i++) {						
			GameObject prefab = (GameObject)Resources.Load ("Screen_Combat/runeEffect/combatEffect_gluttony");  			
			GameObject nguiGameObject = NGUITools.AddChild (gRoot, prefab);					
			// Each rat starts at (1000, 1000) and its own tween moves it into place.
			nguiGameObject.transform.localPosition = new Vector3 (1000, 1000, 0f); /// Put it far away at first, then tween it to correct position	
			nguiGameObject.GetComponent<runeEffect_gluttony> ().healNumber = healValue;
			nguiGameObject.GetComponent<UIWidget> ().depth = monsterBreathImage.GetComponent<UIWidget> ().depth + 1;		
		}
	}

	public void gluttonyObjectMoveDone(int healValue)
	{
		// Each rat heals the enemy by the healValue it was given.
		healTarget (enemy, (uint)healValue);
	}

	public void runeEffect_FeatherArrow_press(int damage)
	{
		// Hits that arrive after the combat has ended are ignored.
		if (combatFinish)
		{
			return;
		}
		
		ShakeSmall ();
		damageTarget(false, player, (uint)damage, null);
		audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.damage_thorns);
	}
	

	void addBloodHowlEffect()
	{
		string resObj_bloodHowl = "Screen_Combat/runeEffect/Particle_BloodHowl";  

		// Only display message at first time
		if (!displayedBloodEye) {
			displayedBloodEye = true;
			displayWarningMessage (Localization.Get ("Combat_MessageBloodHowl"));
		}

		GameObject objEye_bloodHowl = (GameObject)Resources.Load (resObj_bloodHowl);
		// The blood howl is a child of the breath image, placed at a fixed offset and one depth
		// above it. gFlag_BloodEye is set here and is otherwise changed only through
		// bloodEyeSwitch.
		gBloodHowlObject = NGUITools.AddChild (monsterBreathImage.gameObject, objEye_bloodHowl);			
		gBloodHowlObject.transform.localPosition = new Vector3 (-50, 390, 0f); /// Monster position in symbolPanel;
		gBloodHowlObject.GetComponent<UIWidget>().depth = monsterBreathImage.GetComponent<UIWidget>().depth + 1;
		gFlag_BloodEye = true;		
	}
	void removeBloodHowlEffect()
	{
		if (gBloodHowlObject != null)
		Destroy (gBloodHowlObject);
	}

	
	public void bloodEyeSwitch(bool sw)
	{		
		gFlag_BloodEye = sw;
	}

	public void runeEffect_Capture_press()
	{
		ShakeThin ();

		Buffer buffer = Buffer.getBuffer(player, Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_CAPTURE);
		if (buffer != null)
		{
			// Each capture press takes 1 off the capture debuff's duration, but only while the
			// player has it.
			adjustBufferDuration (player, Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_CAPTURE, -1f);						
		}
	}
	

	void digSuccess()
	{		
		displayWarningMessage( Localization.Get( "Combat_MessageDigSuccess"));		
		audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.effect_escape);
		exitCombat (true);
	}
	
	void addOutsiderTransferEffect()
	{
		if (!displayedOutsiderTransfer) {
			displayedOutsiderTransfer = true;
			displayWarningMessage (Localization.Get ("Combat_MessageOutsiderTransfer"));

		}
		
		string path = "Animate/EffectP_OutsiderTransfer";  
		
		GameObject objForLoaction = (GameObject) Resources.Load (path);
		GameObject transferEffect = NGUITools.AddChild (gRoot, objForLoaction);
		// The clone copies the prefab's local position and rotation.
		transferEffect.transform.localPosition = new Vector3(objForLoaction.transform.localPosition.x, objForLoaction.transform.localPosition.y, objForLoaction.transform.localPosition.z);
		transferEffect.transform.localRotation = new Quaternion(objForLoaction.transform.rotation.x, objForLoaction.transform.rotation.y, objForLoaction.transform.rotation.z, objForLoaction.transform.rotation.w);
			
		sflg_Dig_Success = true;		
		audio_manager.stopBGM();		
		
		// Marks the combat as finished before the 3-second delay, so the press handlers that check
		// combatFinish ignore hits in the meantime.
		combatFinish = true;
		stopAllItemForExitCombat (false);
		Invoke ("doOutsiderTransferEffect", 3.0f);
	}
	
	void doOutsiderTransferEffect()
	{
		// The default scene applies if the roll falls outside 1 to 5. Each case plays the music
		// that belongs to its scene.
		GlobatData.sceneList nextScene = GlobatData.sceneList.scene_CharacterSummary;
		int random = GlobatData.rndValue(1,5);
		switch(random)		
		{
		case 1: 
			nextScene = GlobatData.sceneList.scene_SubScene_Arena; 
			audio_manager.playBGM (audio_manager.BGMList.BGM_ARENA);
			break;
		case 2: 
			nextScene = GlobatData.sceneList.scene_CharacterSummary; 
			audio_manager.playBGM (audio_manager.BGMList.BGM_MAIN_MENU);
			break;
		case 3: 
			nextScene = GlobatData.sceneList.scene_Setting; 
			audio_manager.playBGM (audio_manager.BGMList.BGM_MAIN_MENU);
			break;
		case 4: 
			nextScene = GlobatData.sceneList.scene_StoreList; 
			audio_manager.playBGM (audio_manager.BGMList.BGM_SHOP_MENU);
			break;
		case 5: 
			nextScene = GlobatData.sceneList.scene_SubScene_Bar; 
			audio_manager.playBGM (audio_manager.BGMList.BGM_BAR);
			break;
		}
		
		GlobatData.gv().isBeenTransfer = true;
		string savePoint = GlobatData.getSceneName(nextScene);
		// Adventure progress is cleared and the transfer flag set before the level transition
		// begins.
		GlobatData.clearAdventureProgress ();
		GlobatData.gv ().isReturnFromExplore = false;
		GlobatData.setLevelTranslation (0f, 0.5f, 1f, savePoint);
	}

	void addGreedEffect()
	{
		audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.effect_greed);
		StartCoroutine (addGreedEffectSub());
	}
	IEnumerator addGreedEffectSub()
	{
		// Spawns 10 greed panels 0.5 s apart, so the last appears 4.5 s after the first. The
		// warning shows only on the first pass.
		int n = 0;
		while (n < 10) 
		{
			if (!displayedGreed) {
				displayedGreed = true;
				displayWarningMessage (Localization.Get ("Combat_MessageGreed"));
			}

			string effectPath = "Screen_Combat/runeEffect/Panel_runeEffect_Greed";  
			
			GameObject objForLoaction = (GameObject) Resources.Load (effectPath);
			NGUITools.AddChild (gRoot, objForLoaction);

			yield return new WaitForSeconds (0.5f);

			n++;
		}
	}

	public void runeEffect_Greed_press(int damage)
	{
		if (combatFinish)
		{
			return;
		}
		
		ShakeSmall ();
		damageTarget(false, player, (uint)damage,null);
		audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.damage_thorns);
	}

	void goblinRocketCheck( bool casterIsPlayer )
	{
		string damageString = Localization.Get ("Combat_MessageGoblinRocket");
		
		string particlePath = "Particle/Particle_Explosion";
		if ( casterIsPlayer )
		{
			// When the player acts during the monster's goblin rocket skill, that skill is
			// cancelled. Its cooldown is reset, its icon and button are hidden, and the enemy
			// takes the rune's probability as damage.
			if ( monsterSkillAction && (currentMonsterSkill.r1 == Rune.RuneGameList.RUNE_ATTACK_DMG_GOBLIN_ROCKET) )
			{
				
				currentMonsterSkill.coolDownCurrent = currentMonsterSkill.coolDownTotal;
				monsterSkillAlreadyApply = true;		
				clearSkillIcon();
				monsterSkillBtn.SetActive(false);
				Rune re = Rune.getEnhancedRune(currentMonsterSkill.r1, currentMonsterSkill.r1Lv);	
				damageTarget(true, enemy, (uint)re.probability, currentMonsterSkill);
				damageString = damageString.Replace("{runename}", re.name);
				displayFloatingMessage(damageString);
				StartCoroutine(addParticleDelay(particlePath, monsterContainer, 0.1f));
				audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.effect_goblin_mine);	
			}
		}
		else	
		{
			// The mirror case applies when the monster interrupts the player's goblin rocket
			// combo. The player takes the damage, the combo ends and the skill goes into cooldown.
			if (duringCombo && (currentPlayerSkill.r1 == Rune.RuneGameList.RUNE_ATTACK_DMG_GOBLIN_ROCKET) )
			{
				Rune re = Rune.getEnhancedRune (currentPlayerSkill.r1, currentPlayerSkill.r1Lv);
				damageTarget (true, player, (uint)re.probability, currentPlayerSkill);
				damageString = damageString.Replace ("{runename}", re.name);
				displayNormalMessage (damageString);
				StartCoroutine (addParticleDelay (particlePath, playerBufferContainer, 0.1f));
				audio_manager.playRuneSoundClip (audio_manager.RuneSoundList.effect_goblin_mine);
								
				displaySkillBtn ();
				
				Rune.RuneGameList skillID = currentPlayerSkill.r1;					
				skiAdjustPower = check_SKI_power_Buffer (player, enemy, currentPlayerSkill);					
				LastSkillIDForSpellPiercing = skillID;
				
				if (criticalIcon.transform.gameObject.activeSelf)
				{
					criticalIcon.transform.gameObject.SetActive(false);
				}
				
				disableQteButton ();
				enableSkillButton ();
				// The skill adjust message is shown only when the EFT attack damage message did
				// not display.
				if (!display_EFT_Attack_Damage(currentPlayerSkill, enemy))
				{
					displaySkillAdjustMessage(skiAdjustPower , 0, 0);				
				}

				// Unlike the gambler strike, no snatch-weapon extra is added here, so the cooldown
				// is the plain total.
				currentPlayerSkill.coolDownTotalTemp = currentPlayerSkill.coolDownTotal;			
				currentPlayerSkill.coolDownCurrent = currentPlayerSkill.coolDownTotalTemp;

				UITexture component_texture = currentSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>();		
				pressSkillBtn component_script = currentSkillBtn.GetComponent<pressSkillBtn>();
				
				component_texture.color = Color.gray;			
				
				// Set cool down sprite
				UISprite sprite_coolDown = currentSkillBtn.transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();		
				string path = GlobatData.getRuneCoolDownImage (currentPlayerSkill.r1);		
				Texture2D coolDownImage = (Texture2D) Resources.Load (path, typeof(Texture2D));
				Texture2D[] textures = new Texture2D[] { coolDownImage };		
				Texture2D texture = new Texture2D (256, 256);
				texture.PackTextures (textures, 1, 256);		
				Material material = new Material (Shader.Find ("Unlit/Transparent Colored"));		
				material.mainTexture = texture;	
				sprite_coolDown.atlas.spriteMaterial = material;

				component_script.coolDownCount();			
				setDuringCombo (false);
			}
		}
	}

	
	void addMonsterSkillEffect(string pName)
	{
		
		string effectPath = "Animate/" + pName;  
		
		GameObject objForLoaction = (GameObject) Resources.Load (effectPath);	
		NGUITools.AddChild (gRoot, objForLoaction);
		
	}

	void displayDazeEffect ( bool isPlayer )
	{		
		GameObject rootObj = GameObject.Find("UI Root");
		if (rootObj == null) {
			Debug.LogError ("displayDazeEffect: Can't find root object");
			return;
		}
		
		Debug.Log ("displayDazeEffect");		

		if (isPlayer) {

			GameObject prefab = (GameObject)Resources.Load ("Animate/Effect_Daze_Player");				
			playerDazeEffect = NGUITools.AddChild (rootObj, prefab);		

		} else {

			GameObject prefab = (GameObject)Resources.Load ("Animate/Effect_Daze_Enemy");			
			enemyDazeEffect = NGUITools.AddChild (rootObj, prefab);					
			// Only the enemy's daze effect is scaled down to 0.3.
			enemyDazeEffect.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		}
	}

	public bool checkEnemyDazeFlag()
	{
		if (sflg_daze_enemy || 
			sflg_AncientForce_enemy ||
			sflg_dazeStamp_enemy ||
			sflg_dazePowerStrength_enemy ||
			sflg_dazeCharge_enemy ||
			sflg_dazeEarthQuake_enemy ||
			sflg_vine_enemy ||
			sflg_Cyclone_enemy ||
			sflg_Shock_enemy)
		{
			return true;		
		}
		return false;
	}

	/// <summary>
	/// Only five skill IDs set a flag here, and any other ID changes no flag.
	/// </summary>
	void setEnemyDazeFlag (Rune.RuneGameList skillID, bool sw)
	{			
		switch (skillID) 
		{		
			case Rune.RuneGameList.RUNE_DEBUFFER_OTH_DAZE: sflg_daze_enemy = sw; break;
			case Rune.RuneGameList.RUNE_DEBUFFER_OTH_ANCIENT_FORCE: sflg_AncientForce_enemy = sw; break;			
			case Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_VINE: sflg_vine_enemy = sw; break;		
			case Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_CYCLONE: sflg_Cyclone_enemy = sw; break;	
			case Rune.RuneGameList.RUNE_DEBUFFER_DUR_STATIC_SHOCK: sflg_Shock_enemy = sw; break;		
			default: break;
		}

		if (sw) {
			// A new effect and message appear only when no enemy daze effect exists yet. A
			// destroyed effect later compares equal to null through Unity's overloaded ==, so it
			// can be created again.
			if (enemyDazeEffect == null)
			{
				displayFloatingMessage(Localization.Get("Combat_MessageEmenyDaze"));
				displayDazeEffect (false);
			}
		}

		if (!sw && enemyDazeEffect != null) {
			// Clearing one flag destroys the effect only when no daze flag is left.
			// checkEnemyDazeFlag also reads four flags this switch never sets.
			if (!checkEnemyDazeFlag()) {
				Object.DestroyObject (enemyDazeEffect);
			}
		}
	}

	public bool checkPlayerDazeFlag()
	{		
		if (sflg_daze_player || 
			sflg_AncientForce_player ||
			sflg_dazeStamp_player ||
			sflg_dazePowerStrength_player ||
			sflg_dazeCharge_player ||
			sflg_dazeEarthQuake_player ||
			sflg_vine_player ||
			sflg_Cyclone_player ||
			sflg_Shock_player)
		{
			return true;		
		}
		return false;
	}

	/// <summary>
	/// A message from the monster's side, gone after 3 s.
	/// </summary>
	private void displayFloatingMessage ( string message )
	{
		GameObject rootObj = GameObject.Find("UI Root");
		if(rootObj == null)
		{
			Debug.LogError("displayFloatingMessage: Can't find root object");
			return;
		}
		Debug.Log ("displayFloatingMessage");
		GameObject prefab = (GameObject)Resources.Load("Prefabs/Panel_CombatFloatingMessage");  
		GameObject nguiGameObject = NGUITools.AddChild(rootObj, prefab);
		nguiGameObject.GetComponent<combatFloatingMessage>().setDisplayString(message);
	}

	IEnumerator displayFloatingMessageDelay(string message, float addDelay)
	{
		yield return new WaitForSeconds (addDelay);
		displayFloatingMessage (message);
	}

	string fillRuneNameInString(string message, Rune.RuneGameList runeID)
	{
		return message.Replace("{runename}", Rune.getBaseRune(runeID).name);
	}

	/// <summary>
	/// Tells the player how much a buffer changed the skill's power; nothing when unchanged.
	/// </summary>
	void displaySkillAdjustMessage(int power, int probability, int time)
	{
		// Only the power is shown. For example, (0, 5, 0) still shows a message, with a power of
		// 0.
		if(power == 0 && probability == 0 && time == 0)
			return;
		string message = Localization.Get("Combat_MessageSkillAdjust");
		message = message.Replace("{power}", power.ToString());
		displayNormalMessage(message);
	}

	void ShakeSmall()
	{
		// Sets the shake strength and decay. ShakeThin below uses smaller values for a lighter
		// shake.
		shake_intensity = 0.02f;
		shake_decay = 0.002f;
	}

	void ShakeThin()
	{
		shake_intensity = 0.006f;
		shake_decay = 0.001f;
	}

	/// <summary>
	/// Animation event of the monster's attack: its hit sound.
	/// </summary>
	public void playHitSound_Enemy()
	{
		audio_manager.playRuneSoundClip(hit_snd_enemy);
	}

}
