using UnityEngine;

public class dungeonExplore_worldStory : MonoBehaviour {

	public UISubLabel label_story_title;
	public UISubLabel label_story_content;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Shows a story title and body on this panel's two labels.
	/// </summary>
	public void setStory(string title, string content){
		label_story_title.setTextContent( title );
		label_story_content.setTextContent( content );
	}
}
