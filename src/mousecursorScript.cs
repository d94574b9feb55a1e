/*
 * Hides the system cursor at Start and draws yourCursor centred on the mouse on every GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class mousecursorScript : MonoBehaviour
{
    public Texture2D yourCursor;

    public int cursorSizeX = 32;

    public int cursorSizeY = 32;

    public virtual void Start()
    {
        Cursor.visible = false;
    }

    public virtual void OnGUI()
    {
        // Integer halving centres the texture: a 32 px cursor is drawn from 16 px up-left of the
        // pointer.
        GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), yourCursor);
    }
}
