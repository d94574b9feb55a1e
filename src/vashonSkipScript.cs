using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class vashonSkipScript : MonoBehaviour
{
    public vashonSkipScript()
    {
    }

    public virtual void OnGUI()
    {
        // Button is larger here: 150x50, offset 150 px from the right and bottom edges.
        if (GUI.Button(new Rect(Screen.width - 150, Screen.height - 150, 150, 50),
            "Skip"))
            Application.LoadLevel("mainMenu");
    }

    public virtual void Main()
    {
    }
}
