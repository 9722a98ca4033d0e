using UnityEngine;

public class dungeonExplore_floatingCursor : MonoBehaviour {
	
	public TweenPosition	po;
	
	private bool toggle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void updateTweenPosition(){
		
		// Same alternation as the compass: only the y of one end is rerolled, roughly within ±100,
		// and x and z are kept.
		if( !toggle )
			po.from	= new Vector3( po.from.x, 100 - GlobatData.rndValue( 0, 200 ), po.from.z );
		else
			po.to	= new Vector3( po.to.x, 100 - GlobatData.rndValue( 0, 200 ), po.to.z );

		toggle	= !toggle;
		
		po.Toggle();
	}
}
