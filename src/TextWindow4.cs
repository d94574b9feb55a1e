/*
 * Shows a short green caption in the lower-right corner, and a coroutine started in Start removes
 * this component after timeToWait seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextWindow4 : MonoBehaviour {

	public float timeToWait = 30;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        // Position tracks the current screen size on every GUI pass.
        GUILayout.BeginArea(new Rect(Screen.width - 250, Screen.height - 100, 225, 75), "\nSector 2 .\n", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	IEnumerator DestroyGUIAfterTime() {
		yield return new WaitForSeconds(timeToWait);
		Destroy(this);
	}
}
