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
        GUILayout.BeginArea(new Rect((float)(Screen.width - 250), (float)(Screen.height - 100), (float)225, (float)75),
            "\nRajarbagh Police Line,Dhaka\nMarch 25 1971 2345 Hours", GUI.skin.window);
        GUILayout.EndArea();
    }

    public virtual IEnumerator DestroyGUIAfterTime()
    {
        yield return new WaitForSeconds(timeToWait);
        // Removes only this component, which ends the caption while the GameObject stays.
        UnityEngine.Object.Destroy(this);
    }

    public virtual void Main()
    {
    }
}
