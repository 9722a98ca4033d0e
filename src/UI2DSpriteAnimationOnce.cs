/*
 * Plays a sprite array once at a fixed rate, then unloads the frames, runs the finish callbacks
 * and destroys its own GameObject. Frames go to a SpriteRenderer if the object has one, and
 * otherwise to an NGUI UI2DSprite. Start caches both renderers, applies the custom color and scale
 * to the NGUI sprite, and schedules the first frame. Update waits out delayStart, then advances at
 * most one frame each time the scheduled time has passed. RemoveOnFinished also reaches the batch
 * of callbacks that is being executed.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI2DSpriteAnimationOnce : MonoBehaviour {
	public Sprite[] frames;
	/// <summary>
	/// Animation framerate.
	/// </summary>
	public int framerate = 20;
	/// <summary>
	/// Whether the animation will ignore time scale. Set to 'true' for UI animations.
	/// </summary>
	public bool ignoreTimeScale = true;
    public float hpChangeDelay;
    public float monsterMoveDelay;
    public string monsterIconMove;
    public audio_manager.RuneSoundList attackSound;
    public audio_manager.RuneSoundList hitSound;
    public float delayStart;
    public bool soundOnly;
    [HideInInspector]
    public string customParticle;
    // Delegates triggered when the animation has finished.
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    [HideInInspector]
    public Color customColor = Color.white;
    [HideInInspector]
    public Vector3 customScale = new Vector3(1f, 1f, 1f);
    [HideInInspector]
    public Vector3 customRotate = new Vector3(0f, 0f, 0f);
    private SpriteRenderer mUnitySprite;
    private UI2DSprite mNguiSprite;
    private int mIndex = 0;
    private float mUpdate = 0f;
    private ParticleSystem particleAnimate;
	void Start ()
	{
        mUnitySprite = GetComponent<SpriteRenderer>();
        mNguiSprite = GetComponent<UI2DSprite>();
		// Schedules the first frame one interval ahead, so with framerate 20 it comes 0.05 s after
		// Start. A zero or negative framerate leaves mUpdate at 0, so the first frame shows on the
		// first Update that reaches the frame branch.
		if (framerate > 0) mUpdate = (ignoreTimeScale ? RealTime.time : Time.time) + 1f / framerate;
        if (mNguiSprite == null)
        {
            Debug.Log("mNguiSprite == null!");
        }
        else
        {
            mNguiSprite.color = customColor;
            mNguiSprite.transform.localScale = new Vector3(customScale.x, customScale.y, customScale.z);
        }
        particleAnimate = transform.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update ()
	{
        // The countdown uses scaled Time.deltaTime even when ignoreTimeScale is set. mUpdate was
        // fixed in Start, so if the delay outlasts one interval, the first frame shows as soon as
        // the delay ends.
        if (delayStart > 0f)
        {
            delayStart -= Time.deltaTime;
            return;
        }

		// 防止ParticleSystem長時間掛在場景中
		if( particleAnimate!=null && particleAnimate.particleCount==0 && frames.Length==0 ){
			DestroyObject(transform.gameObject);
		}
        
		if (framerate != 0 && frames != null && frames.Length > 0)
		{
			float time = ignoreTimeScale ? RealTime.time : Time.time;

			if (mUpdate < time)
			{
				mUpdate = time;
				// The next deadline counts from now, not from the missed one, so a slow frame
				// delays the rest of the animation instead of skipping frames. Abs lets a negative
				// framerate run at the same speed.
				mUpdate = time + Mathf.Abs(1f / framerate);
                // The SpriteRenderer wins when both components exist. With neither, mIndex never
                // advances and this code never destroys the object.
                if (mUnitySprite != null)
                {
                    mUnitySprite.sprite = frames[mIndex];
                    ++mIndex;
                    if (mIndex >= frames.Length)
                    {
                        for (int i = 0; i < frames.Length; i++)
                        {
                            Resources.UnloadAsset(frames[i]);
                        }
                        if (onFinished != null)
                        {
                            // The list is swapped out before Execute, so delegates added by a
                            // callback go into the fresh list and do not run in this pass.
                            // Delegates still in mTemp after Execute are copied back with their
                            // oneShot flag.
                            mTemp = onFinished;
                            onFinished = new List<EventDelegate>();
                            EventDelegate.Execute(mTemp);

                            for (int j = 0; j < mTemp.Count; ++j)
                            {
                                EventDelegate ed = mTemp[j];
                                if (ed != null) EventDelegate.Add(onFinished, ed, ed.oneShot);
                            }

                            mTemp = null;
                        }
                        // DestroyObject takes effect after the current frame, so the sequence
                        // plays only once.
                        DestroyObject(transform.gameObject);
                    }
                }
                else if (mNguiSprite != null)
                {
                    mNguiSprite.nextSprite = frames[mIndex];
                    ++mIndex;
                    if (mIndex >= frames.Length)
                    {
                        for (int i = 0; i < frames.Length; i++)
                        {
                            Resources.UnloadAsset(frames[i]);
                        }
                        if (onFinished != null)
                        {
                            mTemp = onFinished;
                            onFinished = new List<EventDelegate>();
                            EventDelegate.Execute(mTemp);

                            // Re-add the previous persistent delegates
                            for (int i = 0; i < mTemp.Count; ++i)
                            {
                                EventDelegate ed = mTemp[i];
                                if (ed != null) EventDelegate.Add(onFinished, ed, ed.oneShot);
                            }

                            mTemp = null;
                        }
                        DestroyObject(transform.gameObject);
                    }
                }
			}
		}
	}

    /// <summary>
    /// Set a callback that will be triggered when the animation has finished playing.
    /// </summary>

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }

    /// <summary>
    /// Add a finished delegate.
    /// </summary>

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
    /// <summary>
    /// Remove the specified callback.
    /// </summary>

    public void RemoveOnFinished(EventDelegate del)
    {
        if (onFinished != null)
        {
            onFinished.Remove(del);
        }
        // mTemp is non-null only while the finish callbacks run, so a callback can remove a
        // delegate from that batch and keep it from being copied back.
        if (mTemp != null)
        {
            mTemp.Remove(del);
        }
    }
    private List<EventDelegate> mTemp;
}
