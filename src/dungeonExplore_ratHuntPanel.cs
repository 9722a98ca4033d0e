/*
 * Runs the rat hunt minigame. shootRat spawns rats one per second as children of this panel and
 * links each one back here. Rats report hits through addScore, which updates the localized score
 * label.
 */
using UnityEngine;
using System.Collections;

public class dungeonExplore_ratHuntPanel : MonoBehaviour {

	[HideInInspector]
	public GameObject gRoot;

	public GameObject[] ratStartPoint;

	public int rat_trade_cost = 50;

	public UISubLabel label_rat_score;

	public int rat_score;

	// Use this for initialization
	void Start () {
		gRoot = GameObject.Find("UI Root");

		string textContent	= Localization.Get("evmsg_RatScore");
		// The localized text holds a <ratscore> placeholder that is replaced with the current
		// score.
		textContent			= textContent.Replace("<ratscore>", rat_score.ToString());
		
		label_rat_score.setTextContent( textContent);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void shootRat(int number) {
		StartCoroutine( shootRatThread(number) );
	}
	public IEnumerator shootRatThread(int number) {
		int n = 0;

		while( n < number ){
			string effectPath	= "Screen_DungeonExplore/effect/";

			effectPath += getRat();

			GameObject effectOrgObj = (GameObject)Resources.Load(effectPath);
			GameObject oRat = NGUITools.AddChild(gameObject, effectOrgObj);

			// Parked at (1000, 1000) until the rat's own Start moves it to a spawn point.
			oRat.transform.localPosition = new Vector3( 1000, 1000, 0);
			oRat.GetComponent <dungeonExplore_ratHuntObject>().controlScript = this;

			yield return new WaitForSeconds(1f);
			n++;
		}
	} 

	private string getRat(){
		string ratName		= "rathunt_rat01";
		
		int roll  = GlobatData.rndValue(1, 100);
		
		// Rolls above 70 pick the rat02 prefab; all other rolls keep rat01.
		if( roll > 70 ){
			ratName = "rathunt_rat02";
		}
		
		return ratName;
	}
	
	public void addScore(int score){
		rat_score	+= score;

		string textContent	= Localization.Get("evmsg_RatScore");
		textContent			= textContent.Replace("<ratscore>", rat_score.ToString());
		
		label_rat_score.setTextContent( textContent);
	}
}
