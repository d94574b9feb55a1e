/*
 * Draws a green caption box near the lower-right corner until the coroutine started in Start
 * destroys this component after timeToWait seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextWindow5 : MonoBehaviour {

	public float timeToWait = 30;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        // Screen-relative offsets keep the box in the corner when the window is resized.
        GUILayout.BeginArea(new Rect(Screen.width - 250, Screen.height - 100, 225, 75), "\nSector 3.", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	IEnumerator DestroyGUIAfterTime() {
		yield return new WaitForSeconds(timeToWait);
		Destroy(this);
	}
}
