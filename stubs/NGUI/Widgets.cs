// Stand-in for the NGUI widgets (outside code): only the members that the game's scripts use.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UIButton : MonoBehaviour
{
	public Sprite normalSprite2D;
}

public class UI2DSprite : MonoBehaviour
{
	public Sprite sprite2D;
	public float fillAmount = 1;
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>Puts the scrolled content back at its start.</summary>
	public void ResetPosition()
	{
		transform.localPosition = Vector3.zero;
	}
}

public class UIGrid : MonoBehaviour
{
	public float cellHeight = 200;

	/// <summary>Lays the children out one under the other.</summary>
	public void Reposition()
	{
		for (int i = 0; i < transform.childCount; i++)
			transform.GetChild(i).localPosition = new Vector3(0, -i * cellHeight, 0);
	}
}

public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.zero;
	public Vector3 to = new Vector3(1, 1, 1);

	public void PlayForward()
	{
		transform.localScale = to;
	}

	public void PlayReverse()
	{
		transform.localScale = from;
	}
}
