/*
 * Draws a fixed green caption box near the lower-right corner, and a coroutine started in Start
 * destroys this component after timeToWait seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextWindow2 : MonoBehaviour {

	public float timeToWait = 30;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        GUILayout.BeginArea(new Rect(Screen.width - 250, Screen.height - 100, 225, 75), "\nSector-1 Kumira Ambush.\nMarch 26 1971 1745 Hours", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	/// <summary>
	/// Scaled-time wait, so a Time.timeScale of 0 pauses it.
	/// </summary>
	IEnumerator DestroyGUIAfterTime() {
		yield return new WaitForSeconds(timeToWait);
		Destroy(this);
	}
}
