/*
 * Shows one of several numbered chest pictures, chosen at random on Start, and calls whoever
 * registered onDestoryPanel when exitPanel runs.
 */
using UnityEngine;

public class chestPanel : MonoBehaviour {

    public delegate void onDestoryDelegate();
    public onDestoryDelegate onDestoryPanel = null;

    public Chest.chestType chestID = Chest.chestType.CHEST_NORMAL;
    public UITexture chestImage;
    public bool isLuckyChest = true;//  是否是 lucky bless chest

	// Use this for initialization
    void Start()
    {
        // "d2" pads the random number to two digits, so 3 loads chest_03.
        string fileName = "Screen_DungeonExplore/chest/chest_" + GlobatData.rndValue(1, 5).ToString("d2");
        Texture2D loadtexture = (Texture2D)Resources.Load(fileName, typeof(Texture2D));
        chestImage.mainTexture = loadtexture;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void exitPanel()
    {
        if (onDestoryPanel != null)
        {
            onDestoryPanel();
        }
    }
}
