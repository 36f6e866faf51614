/*
 * Frames the UI root's configured design area with four strips cut from one mask texture, built
 * once at scene start. Each strip is parented to the UI root, pivoted on its inner edge and placed
 * on one side of the area.
 */
using UnityEngine;

public class CameraMask : MonoBehaviour {
    public Texture2D _maskTexture;
    public UIRoot _UIRoot;

    void Start()
    {
        // The sprite uses only the 16x16 pixel region at the texture's lower-left corner.
        Sprite sprite = Sprite.Create(_maskTexture, new Rect(0, 0, 16, 16), new Vector2(0, 0));
        GameObject _spriteTop = new GameObject();
        GameObject _spriteBottom = new GameObject();
        GameObject _spriteLeft = new GameObject();
        GameObject _spriteRight = new GameObject();
        _spriteTop.AddComponent<UI2DSprite>().sprite2D = sprite;
        _spriteBottom.AddComponent<UI2DSprite>().sprite2D = sprite;
        _spriteLeft.AddComponent<UI2DSprite>().sprite2D = sprite;
        _spriteRight.AddComponent<UI2DSprite>().sprite2D = sprite;
        // Each pivot faces the centre, so a strip placed on an edge extends outward from it; the
        // top strip, pivoted at Bottom, grows upward.
        _spriteTop.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Bottom;
        _spriteBottom.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Top;
        _spriteLeft.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Right;
        _spriteRight.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Left;
        // Parenting comes first so the localPosition values below are measured in UI root space.
        _spriteTop.transform.parent = _UIRoot.transform;
        _spriteBottom.transform.parent = _UIRoot.transform;
        _spriteLeft.transform.parent = _UIRoot.transform;
        _spriteRight.transform.parent = _UIRoot.transform;

        // Uses UIRootScale's manual size, not the screen size: with 1280x720 the top strip sits at
        // y=360 and the left one at x=-640.
        float width = _UIRoot.GetComponent<UIRootScale>().manualWidth;
        float height = _UIRoot.GetComponent<UIRootScale>().manualHeight;
        float z = -10f;
        _spriteTop.transform.localPosition = new Vector3(0f, height / 2f, z);
        _spriteBottom.transform.localPosition = new Vector3(0f, -1 * height / 2f, z);
        _spriteLeft.transform.localPosition = new Vector3(-1 * width / 2f, 0f, z);
        _spriteRight.transform.localPosition = new Vector3(width / 2f, 0f, z);
        _spriteTop.transform.localScale = new Vector3(1000f, 1000f, 0f);
        _spriteBottom.transform.localScale = new Vector3(1000f, 1000f, 0f);
        // Side strips are scaled narrower and twice as tall as the top and bottom ones.
        _spriteLeft.transform.localScale = new Vector3(500f, 2000f, 0f);
        _spriteRight.transform.localScale = new Vector3(500f, 2000f, 0f);

        _spriteTop.name = "MaskTop";
        _spriteBottom.name = "MaskBottom";
        _spriteLeft.name = "MaskLeft";
        _spriteRight.name = "MaskRight";
    }
}
