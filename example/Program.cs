// The start of the game here: the host's part for the main menu, the scene a player meets first.
// It creates the objects that the scene would hold, runs frames and does what the player would;
// all that it prints comes from the scripts through the engine's stand-in.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        var title = new GameObject("title").AddComponent<GUITexture>();
        var fader = new GameObject("fader").AddComponent<GUITextureFader>();
        fader.guiObject = title;

        var cursor = new GameObject("cursor").AddComponent<mousecursorScript>();
        cursor.yourCursor = new Texture2D { name = "cursor" };

        var play = new GameObject("Play").AddComponent<button>();
        play.levelToLoad = "loadinglevel";
        play.soundhover = new AudioClip { name = "hover" };
        play.beep = new AudioClip { name = "beep" };

        var quit = new GameObject("Quit").AddComponent<button>();
        quit.QuitButton = true;
        quit.soundhover = play.soundhover;
        quit.beep = play.beep;

        // The title fades in over a second, holds for two and fades out.
        for (var frame = 0; frame < 18; frame++)
        {
            Engine.Frame(0.25f);
            Console.WriteLine("title alpha " + title.color.a);
        }

        // The player moves the pointer onto Play and releases the mouse button there.
        Event.current.mousePosition = new Vector2(512, 400);
        play.gameObject.SendMessage("OnMouseEnter");
        Engine.Frame(0.25f);
        play.gameObject.SendMessage("OnMouseUp");
        while (Application.loadedLevelName == null) Engine.Frame(0.25f);
    }
}
