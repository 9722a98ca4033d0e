/*
 * Back or transfer button over a stack of nested sub-roots kept in GlobatData's subRootParents.
 * Each click pops a parent, using "UI Root" when the stack is empty. It then either loads the
 * scene at once through setLevelTranslation2, or fades that parent in and mySubRoot out and
 * destroys mySubRoot. With no parent or no mySubRoot, it clears the stack and loads the scene.
 */
using UnityEngine;

public class levelTranslationBtn : MonoBehaviour {
    public GlobatData.sceneList levelToTransfer;
    public GameObject mySubRoot;
    public bool directTransfer;
    public bool transferEnable = true;

	void OnClick() {
        GameObject previousObjectParent;
        if (GlobatData.gv().subRootParents.Count != 0) {
            // The newest entry is the top of the stack.
            previousObjectParent = GlobatData.gv().subRootParents[GlobatData.gv().subRootParents.Count - 1];
        } else {
            previousObjectParent = GameObject.Find("UI Root");
        }

        if (previousObjectParent != null) {
            // List.Remove drops the first matching entry; a fallback "UI Root" that is not in the
            // list leaves it unchanged.
            GlobatData.gv().subRootParents.Remove(previousObjectParent);
        }
        GameObject currentObject = mySubRoot;
        if (previousObjectParent != null && currentObject != null) {
            Debug.Log("root != null && rootChar != null");
            if(directTransfer) {
               string sceneName = GlobatData.getSceneName(levelToTransfer);
               GlobatData.setLevelTranslation2(0f, 0.5f, 1f, sceneName);  
            } else {
              previousObjectParent.SetActive(true);
              TweenAlpha parentFade = previousObjectParent.GetComponent<TweenAlpha>();
              TweenAlpha subRootFade = currentObject.GetComponent<TweenAlpha>();
              parentFade.duration = 0.25f;
              parentFade.PlayForward();
              subRootFade.duration = 0.25f;
              subRootFade.PlayReverse();
              // Destruction waits for the fade-out, 0.25 s.
              Invoke("destorySelf", subRootFade.duration);
            }
        } else {
          if (transferEnable) {
            string sceneName = GlobatData.getSceneName(levelToTransfer);
            GlobatData.gv().subRootParents.Clear();
            GlobatData.setLevelTranslation(0f, 0.5f, 1f, sceneName);  
          }
          // A false transferEnable skips the load for one click only, then resets.
          transferEnable = true;
          // The button stays disabled after this path.
          transform.GetComponent<UIButton>().isEnabled = false;
        }
    }

    void Update() {
    }

    void destorySelf() {
        Destroy(mySubRoot);
    }
}
