using UnityEngine;

public class dungeonExplore_compass : MonoBehaviour {
	
	public TweenRotation	ro;
	
	private bool toggle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void updateTweenRotation(){
		
		// Alternates which end of the tween gets a new random angle, so each cycle swings from the
		// previous angle to a fresh one.
		if( !toggle )
			ro.from	= new Vector3(0, 0, 360 - GlobatData.rndValue( 0, 720 ) );
		else
			ro.to	= new Vector3(0, 0, 360 - GlobatData.rndValue( 0, 720 ) );

		toggle	= !toggle;
		
		ro.Toggle();
	}
}
