using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RajarbaghTextWindow : MonoBehaviour
{
    /// <summary>
    /// Seconds the caption stays up. The wait uses scaled time, so it stops while play is paused.
    /// </summary>
    public float timeToWait;

    public RajarbaghTextWindow()
    {
        timeToWait = 30.0f;
    }

    public virtual void Start()
    {
        StartCoroutine(DestroyGUIAfterTime());
    }

    public virtual void OnGUI()
    {
        GUI.color = Color.green;
        // The box is anchored 250 px from the right and 100 px from the bottom, so it follows the
        // screen size.
        GUILayout.BeginArea(new Rect(Screen.width - 250, Screen.height - 100, 225, 75),
            "\nRajarbagh Police Line,Dhaka\nMarch 25 1971 2345 Hours", GUI.skin.window);
        GUILayout.EndArea();
    }

    public virtual IEnumerator DestroyGUIAfterTime()
    {
        yield return new WaitForSeconds(timeToWait);
        // Removes only this component, which ends the caption while the GameObject stays.
        Destroy(this);
    }

    public virtual void Main()
    {
    }
}
