/*
 * Shows the gold, shard and gem counts from GlobatData in three labels, refreshed on Start and
 * again every frame.
 */
using UnityEngine;

public class resourcePanel : MonoBehaviour {
#region public members

	public UISubLabel	label_gold;
	public UISubLabel	label_shard;
	public UISubLabel	label_gem;

#endregion

#region private members




#endregion

#region MonoBehaviour


	// Use this for initialization
	void Start () {
		updateResource();
	}
	
	// Update is called once per frame
	void Update () {

		// Polling each frame keeps the labels current without needing change notifications.
		updateResource();
	
	}

	void OnDestroy () {
		print("resourcePanel was destroyed");
	}


#endregion

#region public interface

	public void updateResource(){
		label_gold.setTextContent( GlobatData.getGold().ToString() );
		label_shard.setTextContent( GlobatData.getShard().ToString() );
		label_gem.setTextContent( GlobatData.getGem().ToString() );
	}

#endregion

#region private interface


#endregion

}
