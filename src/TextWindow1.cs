/*
 * Shows a green location caption in the lower-right corner for timeToWait seconds, then destroys
 * this component so the caption disappears.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextWindow1 : MonoBehaviour {

	public float timeToWait = 30;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        // The box sits 25 px from the right and bottom edges, so a 1920x1080 screen puts it at x
        // 1670, y 980.
        GUILayout.BeginArea(new Rect(Screen.width - 250, Screen.height - 100, 225, 75), "\nRajarbagh Police Line,Dhaka\nMarch 25 1971 2345 Hours", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	IEnumerator DestroyGUIAfterTime() {
		yield return new WaitForSeconds(timeToWait);
		Destroy(this);
	}
}
