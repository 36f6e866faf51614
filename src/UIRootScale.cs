using UnityEngine;

/// <summary>
/// UIルートの設計サイズ, set in the scene.
/// </summary>
public class UIRootScale : MonoBehaviour
{
	public int manualWidth;
	public int manualHeight;
}
