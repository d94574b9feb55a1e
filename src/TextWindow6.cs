/*
 * Shows a green location caption near the lower-right corner for timeToWait seconds, then the
 * coroutine destroys this component and the caption stops drawing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextWindow6 : MonoBehaviour {

	public float timeToWait = 30;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        GUILayout.BeginArea(new Rect(Screen.width - 250, Screen.height - 100, 225, 75), "\nChittagong Port\nAugust 15 1971 0140 Hours", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	IEnumerator DestroyGUIAfterTime() {
		// Only the component goes, so other scripts on the object keep running.
		yield return new WaitForSeconds(timeToWait);
		Destroy(this);
	}
}
