/*
 * Greed object that appears at a random horizontal spot and rises; it can be tapped once. A tap
 * either adds damage to the enemy's gold or passes damage to runeEffect_Greed_press, then removes
 * the object after a second.
 */
using UnityEngine;

public class runeEffect_Greed : MonoBehaviour {
	
	public int damage = 500;
	
	public ParticleSystem particel_star;
	
	public ParticleSystem particel_coin;
	
	public ParticleSystem particel_blood;
	
	private bool isChecked;
	
	private sceneCtl_combat controlScript;
	
	// Use this for initialization
	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
		
		// A single random x in -300..300 is used both for the current position and for the tween,
		// which runs from y -160 to y 160.
		int positionX = GlobatData.rndValue(-300,300);
		
		TweenPosition position = transform.GetComponent<TweenPosition>();
		
		transform.localPosition = new Vector3(positionX,transform.localPosition.y,transform.localPosition.z);
		position.from = new Vector3(positionX,-160,0);
		position.to = new Vector3(positionX,160,0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void destorySelf(){
		DestroyObject(transform.gameObject);
	}
	
	void OnClick(){
		if(isChecked || controlScript.combatFinish || controlScript.gameIsPause()){
			return ;
		}
		
		// Set before anything else, so any later tap returns at the guard above.
		isChecked = true;
		particel_star.gameObject.SetActive(false);
		
		// An even result from rndValue(1, 100) gives the coin outcome, with one coin particle and
		// gold; otherwise it bleeds ten particles and deals damage.
		if(GlobatData.rndValue(1,100)%2==0){
			particel_coin.Emit(1);
			
			audio_manager.playUISoundClip( audio_manager.SoundList.dungeon_explore_tap_coin );
			
			controlScript.enemy.gold += (uint)(damage);
		}else{
			particel_blood.Emit(10);
			controlScript.runeEffect_Greed_press(damage);
		}
		
		Destroy(gameObject,1.0f);
	}
}
