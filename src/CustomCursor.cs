/*
 * Replaces the mouse cursor once at startup with the given texture, whose hotSpot pixel marks
 * where clicks land.
 */
using UnityEngine;

public class CustomCursor : MonoBehaviour
{
    public Texture2D cursorTexture; // 銛の画像
    public Vector2 hotSpot = Vector2.zero; // 銛の先端の位置（画像内の座標）
    public CursorMode cursorMode = CursorMode.Auto; // カーソルの描画方法

    void Start()
    {
        // カーソルを設定
        Cursor.SetCursor(cursorTexture, hotSpot, cursorMode);
    }

    void Update()
    {
    }
}
