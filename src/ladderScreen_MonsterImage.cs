using UnityEngine;

/// <summary>
/// One opponent's picture on the ladder preview.
/// </summary>
public class ladderScreen_MonsterImage : MonoBehaviour {

	public UITexture texture_monster;

	// Loads the monster's image and fits it in a 300x300 box, never scaling it up.
	public void setImage(Monster m){
		Texture2D loadtexture = (Texture2D)Resources.Load(GlobatData.getMonsterImage(m), typeof(Texture2D));
		float rate = Mathf.Min(300f / loadtexture.width, 300f / loadtexture.height);
		if(rate > 1){
			rate = 1;
		}
		texture_monster.mainTexture = loadtexture;
		texture_monster.SetDimensions((int)(loadtexture.width * rate), (int)(loadtexture.height * rate));
	}
}
