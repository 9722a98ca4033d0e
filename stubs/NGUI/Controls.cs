// Stands in for NGUI's controls and helpers: UIButtonColor, UIButton, UIScrollView, UIDragScrollView, UIWrapContent, UICenterOnChild, SpringPanel, UICamera, RealTime, NGUITools.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public Color defaultColor { get; set; } = Color.white;
}

public class UIButton : UIButtonColor
{
	/// <summary>A disabled button gets no clicks (the engine runner checks it).</summary>
	public bool isEnabled { get; set; } = true;
	public string normalSprite { get; set; }
	public string hoverSprite { get; set; }
	public string pressedSprite { get; set; }
	public string disabledSprite { get; set; }
}

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public bool restrictWithinPanel = true;
	public OnDragNotification onDragFinished;
}

public class UIDragScrollView : MonoBehaviour
{
	UIScrollView mScrollView;
	/// <summary>The scroll view it drags; found in its parents unless set.</summary>
	public UIScrollView scrollView
	{
		get
		{
			for (Transform t = transform; mScrollView == null && t != null; t = t.parent)
			{
				UIScrollView[] found = t.GetComponents<UIScrollView>();
				if (found.Length > 0) mScrollView = found[0];
			}
			return mScrollView;
		}
		set { mScrollView = value; }
	}
}

public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public OnInitializeItem onInitializeItem;
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
}

/// <summary>Centers a child of the scroll view; here the move is instant.</summary>
public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;
	public SpringPanel.OnFinished onFinished;

	public GameObject centeredObject { get; private set; }

	/// <summary>Sets centeredObject, calls onCenter with it, then onFinished as the move ends.</summary>
	public void CenterOn(Transform target)
	{
		centeredObject = target.gameObject;
		if (onCenter != null) onCenter(centeredObject);
		if (onFinished != null) onFinished();
	}
}

public class UICamera : MonoBehaviour
{
	static Camera mCamera;

	/// <summary>The camera of the last UI event; a plain camera made on first use.</summary>
	public static Camera currentCamera
	{
		get
		{
			if (mCamera == null) mCamera = new Camera();
			return mCamera;
		}
	}
}

public static class RealTime
{
	// game time stands in for the unscaled clock
	public static float time { get { return Time.time; } }
}

public static class NGUITools
{
	/// <summary>Clones the prefab under the parent and returns the clone.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		return (GameObject)Object.Instantiate(prefab, parent.transform);
	}
}
