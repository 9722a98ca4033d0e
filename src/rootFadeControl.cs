/*
 * Handles fades for a UI root panel. When GlobatData's fadeInDelay is non-zero, Awake hides the
 * panel and Start adds a TweenAlpha that fades it in over that many seconds, then zeroes the delay
 * so the next root shows at once. Each mouse press spawns a click particle at the pointer for half
 * a second. setFadeToLevel schedules a fade-out and then a scene load; setAdditiveFade reverses
 * the existing TweenAlpha and loads additively.
 */
using UnityEngine;

public class rootFadeControl : MonoBehaviour {
    private string mLevelToTransfer;
    private TweenAlpha fadeOut;

    public bool doNotFade = false;

    void Awake() {
        if (GlobatData.gv().fadeInDelay != 0) {
            UIPanel panel = transform.gameObject.GetComponent<UIPanel>();
            panel.alpha = 0;
        }
        // The evaluation build adds a watermark panel as a child.
        if (GlobatData.gv().TEST_FLAG_EVALUATION_VERSION) {
            string levelObject = "Prefabs/Panel_WaterMark";

            GameObject watingPrefab = (GameObject)Resources.Load(levelObject);
            NGUITools.AddChild(transform.gameObject, watingPrefab);
        }
    }

    // This function Fades the scene in on game start
    // TweenAlpha function uses the "TweenAlpha" script
    
    void Start () {
        if (GlobatData.gv().fadeInDelay != 0) {
           TweenAlpha ta  = (TweenAlpha) transform.gameObject.AddComponent("TweenAlpha");
           ta.duration = GlobatData.gv().fadeInDelay;
           ta.to = 1;
           ta.from = 0;
           // With doNotFade the tween runs from 1 to 1, so the panel shows at full alpha without
           // fading.
           if (doNotFade) {
               ta.from = 1;
           }
           GlobatData.gv().fadeInDelay = 0f;
        }
    }
    void Update () {
        if (Input.GetMouseButtonDown(0)) {
            string effectPath = "Particle/Particle_ClickEffect";

            GameObject clickEffectPrefab = (GameObject)Resources.Load(effectPath);
            GameObject clickEffect =NGUITools.AddChild(transform.gameObject, clickEffectPrefab);
        // The screen point goes through the UI camera into world space, then into this root's
        // local space, so the effect lands under the pointer.
        clickEffect.transform.localPosition = transform.worldToLocalMatrix.MultiplyPoint(UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition));
            Destroy(clickEffect, 0.5f);
        }
    }


    public void setFadeToLevel(float fadeOutDelay, float fadeOutDuration, string levelToTransfer) {
        mLevelToTransfer = levelToTransfer;
        fadeOut = (TweenAlpha) transform.gameObject.AddComponent("TweenAlpha");
        // Held disabled until doFade; the load fires at delay plus duration, e.g. 0.2 + 0.5 = 0.7
        // s, just as the fade ends.
        fadeOut.enabled = false;
        fadeOut.to = 0;
        fadeOut.from = 1;
        fadeOut.duration = fadeOutDuration;
        Invoke("doFade", fadeOutDelay);
        Invoke("doLevelTranslation", fadeOutDuration + fadeOutDelay);
    }

    public void setAdditiveFade(float fadeOutDelay, float fadeOutDuration, string levelToTransfer) {
        mLevelToTransfer = levelToTransfer;
        // Needs a TweenAlpha already on this object, such as the one Start adds when fadeInDelay
        // was set.
        TweenAlpha ta = transform.gameObject.GetComponent<TweenAlpha>();
        ta.PlayReverse();

        // The scene loads straight away, without waiting for the reverse fade.
        doAdditiveLevelTranslation();
    }
    // Invoke the Fade function
    void doFade()
    {
        fadeOut.enabled = true;
    }

    void doLevelTranslation()
    {
        Application.LoadLevel(mLevelToTransfer);
    }

    void doAdditiveLevelTranslation()
    {
        Application.LoadLevelAdditive(mLevelToTransfer);
    }
}
