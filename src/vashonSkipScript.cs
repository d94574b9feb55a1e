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
        if (GUI.Button(new Rect((float)(Screen.width - 150), (float)(Screen.height - 150), (float)150, (float)50),
            "Skip"))
            Application.LoadLevel("mainMenu");
    }

    public virtual void Main()
    {
    }
}
