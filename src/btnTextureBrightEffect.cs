/*
 * While the button is pressed, each child named "btnTexture" gets a new material with the bright
 * variant of the unlit transparent shader. On release it gets a plain one and a white tint, and
 * both materials keep the texture's current main texture.
 */
using UnityEngine;

public class btnTextureBrightEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnPress(bool isPressed) {

        foreach (Transform child in transform) {
            if (child.transform.name == "btnTexture") {
               UITexture myTexture = child.GetComponent<UITexture>(); 
               Shader shader;

               if (isPressed) { 
                   shader = Shader.Find("Unlit/Transparent Colored (Bright)");
               } else {
                   myTexture.color = Color.white; 
                   shader = Shader.Find("Unlit/Transparent Colored");
               }
               // A fresh material is built on every press and release.
               Material materialTmp = new Material(shader);
               materialTmp.mainTexture = myTexture.mainTexture;
               myTexture.material = materialTmp;
            }
        }
    }

        
}
