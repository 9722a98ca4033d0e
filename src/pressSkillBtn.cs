/*
 * Runs one combat skill button. A tap works out how many quick-time symbols the skill costs,
 * builds a string of symbol type digits and hands it to sceneCtl_combat. A press held for a second
 * opens the skill description instead. After a cast, coolDownCount locks the button, and Update
 * counts the skill's coolDownCurrent down, drains the cooldown sprite and unlocks the button at
 * zero. Both OnPress and OnClick ignore input while cooldown runs or combat is finished.
 */
using System.Collections.Generic;
using System.Text;
using System;
using UnityEngine;
public class pressSkillBtn : MonoBehaviour {

	/// <summary>
	/// Seconds the button must stay held before Update asks the controller to show the skill
	/// description.
	/// </summary>
	private const float skillDescriptionAppearDelay = 1.0f;
	
	private UISprite coolDownIcon;
	private UIButton btnScript;
	public Texture2D normalImage;
    public Texture2D pressedImage;
	public Skill playerSkill;
	
	
	[HideInInspector]
	public UILabel label_skillName;
	
	private sceneCtl_combat controller;
	
	private bool coolDownStart;
	
	private float skillDescriptionCurrentDelay;
	
	/// <summary>
	/// Index into the list of colours whose ability value is exactly 100, so one guaranteed colour
	/// is kept for a whole click; -1 means none chosen yet.
	/// </summary>
	private int percent100Symbol = -1;
	
	private bool longPressStart;
	
	// Use this for initialization
	void Start () {
		// Start expects children named "Label_SkillName", "Sprite_coolDown" and "btnTexture", a
		// UIButton on this object, and a sceneCtl_combat on the object named "Camera".
		label_skillName = transform.FindChild("Label_SkillName").GetComponent<UILabel>();
		
		coolDownIcon = transform.FindChild("Sprite_coolDown").GetComponent<UISprite>();
		
		btnScript = transform.gameObject.GetComponent<UIButton>();
		
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(coolDownStart){
			playerSkill.coolDownCurrent -= Time.deltaTime;
			
			// The fill follows the remaining fraction of the cooldown. For example, 1.5 s left of
			// a 3 s total gives a fill of 0.5. Mathf.Lerp clamps its t, so a negative remainder
			// gives 0.
			coolDownIcon.fillAmount = Mathf.Lerp(0.0f, 1.0f, playerSkill.coolDownCurrent / playerSkill.coolDownTotalTemp);
			
			// Once the countdown reaches zero, the flag is cleared, the button texture tint goes
			// back to white and the UIButton is re-enabled.
			if(playerSkill.coolDownCurrent <= 0){
				coolDownStart = false;
				UITexture btnTexture = transform.FindChild("btnTexture").GetComponent<UITexture>();
				btnTexture.color = Color.white;
				btnScript.enabled = true;
			}
			
		}
		
		
		if(longPressStart){
			
			skillDescriptionCurrentDelay += Time.deltaTime;
			
			// After one second of holding, the description is shown once and the timer stops.
			// During guided combat the timer keeps growing, but nothing is shown.
			if(skillDescriptionCurrentDelay >= skillDescriptionAppearDelay){
				
				if(!GlobatData.gv().isGuideCombat){
					controller.displaySkillDescription(playerSkill, null, true);
					
					skillDescriptionCurrentDelay = 0.0f;
					
					longPressStart = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Starts a cooldown: the sprite is shown full and the UIButton is disabled until Update sees
	/// coolDownCurrent reach zero.
	/// </summary>
	public void coolDownCount(){
		coolDownStart = true;
		coolDownIcon.fillAmount = 1;
		coolDownIcon.transform.gameObject.SetActive(true);
		
		btnScript.enabled = false;
	}
	
	/// <summary>
	/// Pressing swaps in the pressed texture and starts the long-press timer. Releasing resets the
	/// timer, so a hold shorter than a second never shows the description.
	/// </summary>
	void OnPress(bool isPressed){
		
		if(coolDownStart || controller.combatFinish){
			
			return ;
		}
		
		
		
		UITexture btnTexture = transform.FindChild("btnTexture").GetComponent<UITexture>();
		if(isPressed){
			btnTexture.mainTexture = pressedImage;
			
			longPressStart = true;
			
		}else{

			
			skillDescriptionCurrentDelay = 0.0f;
			
			btnTexture.mainTexture = normalImage;
			
			
			longPressStart = false;
			
		}
	}


	void OnClick(){
		
		if(coolDownStart || controller.combatFinish){
			
			return ;
		}

        // While time is frozen (timeScale 0), taps do nothing.
        if (Time.timeScale == 0f)
        {
            return;
        }
		if(controller.combatFinish)
		{
			return ;
		}
		
		uint symbolCount;
		
		string symbolString = string.Empty;
		
		if(controller.sflg_Assimilation_player){
			return ;	
		}
		
		// The symbol count starts at the rune's cost and is then adjusted in this order: howl adds
		// 1, slow adds its power, and the nameless mark adds rndValue(1, power). Meditation and
		// haste each subtract 1 but never take the count below 1. Duel or dominance then force it
		// to 1, and blue-magic debuff adds 3 after that. Example: cost 2, slow power 2 and haste
		// gives 2 + 2 - 1 = 3.
		symbolCount = Rune.getPlayerRune(playerSkill.r1).cost;
		
		
		if(Buffer.checkHasBuffer( controller.player , Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_HOWL)){
			symbolCount += 1;
		}
		
		//減速
		if(Buffer.checkHasBuffer( controller.player , Rune.RuneGameList.RUNE_DEBUFFER_OTH_SLOW) ){
			Buffer buf = Buffer.getBuffer( controller.player , Rune.RuneGameList.RUNE_DEBUFFER_OTH_SLOW ) ;
			symbolCount += ( uint )buf.power ;
		}
		
		Buffer bufNamelessMark = Buffer.getBuffer( controller.player , Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_NAMELESS_RUNE ) ;
		if( bufNamelessMark != null )
		{
			symbolCount += ( uint )GlobatData.rndValue( 1 , ( int )bufNamelessMark.power ) ;
		}
		
		if(Buffer.checkHasBuffer( controller.player , Rune.RuneGameList.RUNE_BUFFER_OTH_SK_MEDITATION) && symbolCount > 1){
			symbolCount -= 1;
		}
		
		if(Buffer.checkHasBuffer( controller.player , Rune.RuneGameList.RUNE_BUFFER_DAP_HASTE) && symbolCount > 1 ){
			symbolCount -= 1;
		}
		
		if( controller.check_RUNE_MON_BUFFER_DIR_DUEL() || Buffer.checkHasBuffer( controller.player , Rune.RuneGameList.RUNE_BUFFER_RUNE_DOMINANCE))	{
			symbolCount = 1u;
		}
		
		if(Buffer.checkHasBuffer(controller.player , Rune.RuneGameList.RUNES_DEBUFFER_BLUE_MAGIC)){
			symbolCount += 3;
		}
		
        // Reset so that each click may pick its own guaranteed colour in getQTESymbol.
        percent100Symbol = -1 ;
		// Drawn once per click. Under the focus or blue-magic buff, every slot reuses this one
		// type, so all symbols match.
		uint repeatedSymbol = getQTESymbol(playerSkill);

     
		// Each pass appends the decimal text of one symbol type and counts down to zero, so the
		// string holds one entry per symbol.
		for(;symbolCount>0;symbolCount--){
			
			uint symbol = getQTESymbol(playerSkill);
			
			if(Buffer.checkHasBuffer( controller.player , Rune.RuneGameList.RUNE_BUFFER_OTH_FOCUS) || Buffer.checkHasBuffer( controller.player , Rune.RuneGameList.RUNES_BUFFER_BLUE_MAGIC)){
				
				symbolString += repeatedSymbol.ToString();	
				
			}else{
				symbolString += symbol.ToString();
			}
			
		}
		
        // On the first skill press of the combat guide, the computed string is replaced by the
        // fixed "25".
        if (GlobatData.gv().isGuideCombat && !controller.guideScript.firstPressSkillBtn)
        {
            symbolString = "25";
        }
        
		controller.currentPlayerSkill = playerSkill;
		controller.setDuringCombo(true);
		
		
		
		// criticalHappen is only evaluated for attack-group runes outside the OTH attack group,
		// because && stops early.
		if(Rune.runeIsAttackGroup(playerSkill.r1) && !Rune.runeIsOTHAttackGroup(playerSkill.r1) && controller.criticalHappen(controller.player)){
			controller.displayCriticalSword();
		}
		
		// Gambler strike plays its own effect, and the symbol string built above is not used.
		if(playerSkill.r1 == Rune.RuneGameList.RUNE_COMPOSE_GAMBLER_STRIKE){
			controller.addGamblerStrikeEffect();
		}else{
		
			controller.displayQteSymbols(symbolString);
		}
		
		controller.currentPlayerSkill = playerSkill;
		
		controller.currentSkillBtn = transform.gameObject;
		
		if(GlobatData.gv().isGuideCombat){
			controller.guideScript.pressSkillBtn();
		}
		
	}//end onclick
	
	
	/// <summary>
	/// Builds six type/weight pairs from the skill's ability values. If any weight is exactly 100,
	/// one of those colours is returned, and the same index is reused for the rest of the click.
	/// Otherwise it draws from rndValue(0, 300) and adds weights from BLUE back to RED, returning
	/// the first type whose running sum reaches the draw. Example: red 50, blue 100, others 0, draw
	/// 120 → blue gives 100, then red gives 150 ≥ 120, so red. If the total never reaches the draw,
	/// the type comes from rndValue(1, 6).
	/// </summary>
	uint getQTESymbol(Skill skill)
	{
		
		List<tSymbol> symbolList = new List<tSymbol>();
		
		List<tSymbol> percent100Symbols = new List<tSymbol>();
		
		tSymbol []symbol = new tSymbol[6];
		
		//Symbol.Type.RED;
		symbol[0].type = (uint)Symbol.Type.RED;
		symbol[0].value = skill.ability_red;
		
		//Symbol.Type.GREEN;
		symbol[1].type = (uint)Symbol.Type.GREEN;
		symbol[1].value = skill.ability_green;
		
		//Symbol.Type.PURPLE;
		symbol[2].type = (uint)Symbol.Type.PURPLE;
		symbol[2].value = skill.ability_purple;
		
		//Symbol.Type.WHITE;
		symbol[3].type = (uint)Symbol.Type.WHITE;
		symbol[3].value = skill.ability_white;
		
		//Symbol.Type.YELLOW;
		symbol[4].type = (uint)Symbol.Type.YELLOW;
		symbol[4].value = skill.ability_yellow;
		
		//Symbol.Type.BLUE;
		symbol[5].type = (uint)Symbol.Type.BLUE;
		symbol[5].value = skill.ability_blue;
		
		
		foreach( tSymbol ts in symbol )
		{
			if( ts.value == 100 )
			{
				percent100Symbols.Add( ts );
			}
		}
		
		if( percent100Symbols.Count >= 1 )
		{
			if( percent100Symbol == -1 )
			{
				percent100Symbol = GlobatData.rndValue( 0 , percent100Symbols.Count - 1 );	
			}
			return percent100Symbols[ percent100Symbol ].type ;
		}
		
		int draw = GlobatData.rndValue(0,300);
		
		int runningSum = 0;
		
		symbolList.Add(symbol[0]);
		symbolList.Add(symbol[1]);
		symbolList.Add(symbol[2]);
		symbolList.Add(symbol[3]);
		symbolList.Add(symbol[4]);
		symbolList.Add(symbol[5]);
		
		for(int i=5;i>=0;i--)
		{
			
			runningSum += (int)symbolList[i].value;
			
			if(runningSum >= draw){
				
				return symbolList[i].type;
			}
			
		}
		int randomType = GlobatData.rndValue( 1 , symbol.Length ) ;
		return ( uint )randomType ;
		
		
	}
	
	/// <summary>
	/// Pairs a symbol colour type with its weight for the draw in getQTESymbol.
	/// </summary>
	public struct tSymbol
	{
		public uint type;
		public float value;
	}
}
