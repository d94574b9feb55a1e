using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class skipSearchlightHistory : MonoBehaviour
{
    public skipSearchlightHistory()
    {
    }

    public virtual void OnGUI()
    {
        // Button sits 100 px from the right and bottom edges, so it stays in the corner at any
        // resolution.
        if (GUI.Button(new Rect(Screen.width - 100, Screen.height - 100, 70, 30),
            "Skip"))
            Application.LoadLevel("loadinglevel");
    }

    public virtual void Main()
    {
    }
}
