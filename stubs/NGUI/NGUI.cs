// Stand-ins for the NGUI plug-in's UIRoot, UIWidget and UI2DSprite: they keep what the scripts set
// and draw nothing.
using UnityEngine;

public class UIRoot : MonoBehaviour {}

public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		Center,
		Top,
		Bottom,
		Left,
		Right,
	}

	public Pivot pivot;
}

public class UI2DSprite : UIWidget
{
	public Sprite sprite2D;
}
