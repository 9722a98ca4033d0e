/*
 * Handles tapping a chest: the first click looks up the chest by the ID held on the grandparent
 * chestPanel, then either starts the mimic sequence or plays the opening tweens and credits the
 * treasure. The loot path schedules enableResourcePanel and, for normal chests, playLabelSound.
 * setMimicImage schedules playMimicSound and enterCombat, which switches to the combat scene. The
 * tap layer callback closes and destroys the panel. animateIsPlay is the shared flag that stops a
 * second click or press from restarting any of this.
 */
using UnityEngine;

public class btn_chest_press : MonoBehaviour {
	
	public TweenScale	particelEffect;			//particel effect
	public ParticleSystem	openEffect;			//opening effect
	public TweenAlpha	brightEffect;			//open chest bright effect

	public GameObject	resourcePanel;			//additional resource
	public UISubLabel	resourceValue;			//additional resource value
	public UISprite		resourceIcon;			//additional resource icon
	
	public ParticleSystem	Particle_labelAppear;				//the particle effect when value label appears

	public tapToContinue	tapLayer;
	public GameObject		chestPanel;
	
	public UISubLabel		mimicTitle;

	/// <summary>
	/// Set on the first click and never cleared here, so press feedback and further clicks are
	/// ignored for the rest of this object's life.
	/// </summary>
	private bool 			animateIsPlay;

	/// <summary>
	/// Stored only on the mimic branch; setMimicImage and enterCombat read it later.
	/// </summary>
	private Monster.MonsterList		mimicType;

	private chestPanel		chestScript;
	
	void Start () {
		// Registers exitChestPanel as the tap layer's callback, so tapping after the reward closes
		// the chest panel.
		tapLayer.tapScreen = exitChestPanel;

		// Depends on this button sitting two levels under the chestPanel; chestID and isLuckyChest
		// are read from it.
		chestScript	= transform.parent.parent.GetComponent <chestPanel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shrinks the chest to 95% while held and restores full size on release, but only before the
	/// opening animation starts.
	/// </summary>
	void OnPress(bool isPressed){
		if( animateIsPlay )
			return;
		if (isPressed){
			transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
		}else{
			transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
	}
	
	void OnClick(){
		if( animateIsPlay )
			return;
		
		animateIsPlay = true;
		
		Chest chest		= Chest.getChestByID( chestScript.chestID );
		
		// Mimic branch: no loot is credited; the UIPlayTween plays its configured tweens and the
		// idle particle object is destroyed after 0.25s.
		if(  chest.treasure_type == Chest.treasureType.treasureType_Mon ){
			audio_manager.playUISoundClip( audio_manager.SoundList.Btn_LuckyChestMimic );
			mimicType		= chest.monType;
			
			GetComponent <UIPlayTween>().Play(true);
			
			DestroyObject(particelEffect.gameObject, 0.25f);

		}else{
			
			// Lucky chests get the bright flash and opening particles. Normal chests shorten their
			// own fade and scale tweens to 0.25s and grow to 1.2x instead.
			if( chestScript.isLuckyChest ){
				audio_manager.playUISoundClip( audio_manager.SoundList.Btn_LuckyChest );
				brightEffect.PlayForward();
				openEffect.Play();
			}else{
				GetComponent <TweenAlpha>().duration	= 0.25f;
				GetComponent <TweenScale>().duration	= 0.25f;
				
				GetComponent <TweenScale>().to	= new Vector3(1.2f, 1.2f, 1.0f);
				
				audio_manager.playEventSoundClip( audio_manager.EventSoundList.event_chestOpen );
			}
			
			
			GetComponent <TweenAlpha>().PlayForward();
			GetComponent <TweenScale>().PlayForward();
			
			DestroyObject(particelEffect.gameObject, 0.25f);
			
			// The resource panel appears at 0.75s, and normal chests play the loot sound at 2.0s.
			// Lucky chests get their label sound from enableResourceValueLabel instead.
			Invoke("enableResourcePanel", 0.75f);
			if( !chestScript.isLuckyChest )
				Invoke("playLabelSound", 2.0f);
			
			int resourceValueInt	= chest.treasure_value;
			// Each case sets the matching icon. Lucky chests credit through the GlobatData add
			// methods, and normal chests add to the adventure_ counters through a uint cast. A
			// type with no case leaves the icon and counters unchanged but still shows the value
			// text.
			switch( chest.treasure_type ){
				case Chest.treasureType.treasureType_Gold:
				resourceIcon.spriteName	= "res_gold";
				if( chestScript.isLuckyChest )
					GlobatData.addGold( resourceValueInt );
				else
					GlobatData.gv().adventure_Gold	+= (uint)resourceValueInt;

				break;
				
				case Chest.treasureType.treasureType_Shard:
				resourceIcon.spriteName	= "res_shard";
				if( chestScript.isLuckyChest )
					GlobatData.addShard( resourceValueInt );
				else
					GlobatData.gv().adventure_Shard			+= (uint)resourceValueInt;

				break;
				
				case Chest.treasureType.treasureType_Crystal_Red:
				resourceIcon.spriteName	= "res_c_red";
				if( chestScript.isLuckyChest )
					GlobatData.addCrystal( GlobatData.crystalType.CRYSTAL_RED, resourceValueInt );
				else
					GlobatData.gv().adventure_Crystal_Red	+= (uint)resourceValueInt;

				break;
				
				case Chest.treasureType.treasureType_Crystal_Green:
				resourceIcon.spriteName	= "res_c_green";
				if( chestScript.isLuckyChest )
					GlobatData.addCrystal( GlobatData.crystalType.CRYSTAL_GREEN, resourceValueInt );
				else
					GlobatData.gv().adventure_Crystal_Green	+= (uint)resourceValueInt;

				break;
				
				case Chest.treasureType.treasureType_Crystal_Purple:
				resourceIcon.spriteName	= "res_c_purple";
				if( chestScript.isLuckyChest )
					GlobatData.addCrystal( GlobatData.crystalType.CRYSTAL_PURPLE, resourceValueInt );
				else
					GlobatData.gv().adventure_Crystal_Purple	+= (uint)resourceValueInt;

				break;
				
				case Chest.treasureType.treasureType_Crystal_White:
				resourceIcon.spriteName	= "res_c_white";
				if( chestScript.isLuckyChest )
					GlobatData.addCrystal( GlobatData.crystalType.CRYSTAL_WHITE, resourceValueInt );
				else
					GlobatData.gv().adventure_Crystal_White		+= (uint)resourceValueInt;

				break;
				
				case Chest.treasureType.treasureType_Crystal_Yellow:
				resourceIcon.spriteName	= "res_c_yellow";
				if( chestScript.isLuckyChest )
					GlobatData.addCrystal( GlobatData.crystalType.CRYSTAL_YELLOW, resourceValueInt );
				else
					GlobatData.gv().adventure_Crystal_Yellow	+= (uint)resourceValueInt;

				break;
				
				case Chest.treasureType.treasureType_Crystal_Blue:
				resourceIcon.spriteName	= "res_c_blue";
				if( chestScript.isLuckyChest )
					GlobatData.addCrystal( GlobatData.crystalType.CRYSTAL_BLUE, resourceValueInt );
				else
					GlobatData.gv().adventure_Crystal_Blue		+= (uint)resourceValueInt;

				break;
			}
			
			// For example, a treasure_value of 120 shows as "x120".
			string resourceValueString	= resourceValueInt.ToString();
			
			resourceValue.setTextContent("x" + resourceValueString);
		}
	}
	
	public void mimicAnimate(){
		brightEffect.PlayForward();
	}
	
	public void setMimicImage(){
		
		Debug.Log("mimicType = " + mimicType);
		
		Monster mimic	= Monster.getMonsterByID(mimicType, false);
		
		string	monsterTexturePath	= GlobatData.getMonsterImage( mimic );
		
		// Loads the texture from the Resources path given by getMonsterImage and sizes the
		// UITexture to its pixel width and height.
		Texture2D monsterTexture	= (Texture2D)Resources.Load(monsterTexturePath, typeof(Texture2D));
		transform.GetComponent <UITexture>().SetDimensions(monsterTexture.width, monsterTexture.height);
		transform.GetComponent <UITexture>().mainTexture	= monsterTexture;
		
		mimicTitle.setTextContent( mimic.name + Localization.Get("evact_appear") );
		mimicTitle.GetComponent <TweenAlpha>().PlayForward();
		
		// Switches the UIPlayTween to group 3 before replaying it, so a different set of tweens
		// runs than on the first click.
		transform.GetComponent <UIPlayTween>().tweenGroup	= 3;
		transform.GetComponent <UIPlayTween>().Play(true);

		
		// The mimic sound plays at 0.5s and combat starts at 2.0s, after the title fade.
		Invoke("enterCombat", 2.0f);
		Invoke("playMimicSound", 0.5f);
	}
	public void playMimicSound(){
		
		audio_manager.playMonsterSoundClip( audio_manager.MonsterSoundList.m33擬態怪 );
		
	}
	
	public void enterCombat(){
		
		audio_manager.playUISoundClip( audio_manager.SoundList.effect_dungeon_explore_rare_boss_appear );
		
		// A lucky-chest fight is flagged and starts with adventure HP set to the full player HP.
		if( chestScript.isLuckyChest ){
			GlobatData.gv().isLuckyChestFight	= true;
			
			GlobatData.gv().adventure_HP			= GlobatData.playerHP();
		}
		
		mimicTitle.gameObject.SetActive( false );

		// The enemy is the same mimic type, fetched with the boss flag set to true.
		GlobatData.gv().combatEnemy		= Monster.getMonsterByID(mimicType, /* isBoss */true);
		
		// A value of 0 means no combat BGM has been picked yet, so one is chosen only then.
		if( GlobatData.gv().combatBGM_normal == 0 )
			audio_manager.randomizeCombatBGM();
		
		string sceneName	= GlobatData.getSceneName( GlobatData.sceneList.scene_CombatScreen );
		
		GlobatData.setLevelTranslation(0.5f, 0.5f, 0.5f, sceneName);
	}
	
	private void enableResourcePanel(){
		resourcePanel.SetActive( true );
	}
	
	public void enableResourceValueLabel(){
		
		string resourceString	= resourceValue.transform.GetComponent <UILabel>().text;
		
		resourceValue.gameObject.SetActive( true );
		
		// Moves the particle right by 30 per character after the first; "x120" has 4 characters,
		// so it moves +90. The offset is added to the current position, so each further call
		// shifts it again.
		Particle_labelAppear.transform.localPosition	= new Vector3( Particle_labelAppear.transform.localPosition.x + (resourceString.Length - 1) * 30,
																	0.0f, 
																	0.0f);

		
		// Lucky chests play the label particle, play the label sound at 0.9s and accept a tap
		// after 3s. Normal chests accept a tap after 1s.
		if( chestScript.isLuckyChest ){
			
			Particle_labelAppear.Play();
			Invoke("playLabelSound", 0.9f);
			
			tapLayer.enableTapAfter( 3.0f );	
		}else{
			tapLayer.enableTapAfter( 1.0f );
		}
		
	}
	public void playLabelSound(){
		
		if( chestScript.isLuckyChest )
			audio_manager.playUISoundClip( audio_manager.SoundList.effect_lucky_chest_resource_label );
		else
			audio_manager.playEventSoundClip( audio_manager.EventSoundList.event_chestLoot );
		
	}
	
	/// <summary>
	/// Lets the panel run its exit before the panel object is destroyed 0.25s later.
	/// </summary>
	void exitChestPanel(){
		chestPanel.GetComponent <chestPanel>().exitPanel();
		DestroyObject( chestPanel, 0.25f );
	}
}
