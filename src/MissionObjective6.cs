/*
 * Draws a green 300 by 200 objective window at (100, 100) each GUI pass, and a coroutine started
 * in Start removes this component after timeToWait seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MissionObjective6 : MonoBehaviour {

	public float timeToWait = 10;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        GUILayout.BeginArea(new Rect(100, 100, 300, 200), "\nMission Objective :\nFind out the highlighted place in\nMV. AL ABBAS. Then press the \ntimer button, and leave the \nplace to a safe distance\nas early as possible.", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	IEnumerator DestroyGUIAfterTime() {
		// WaitForSeconds runs on scaled time, so the countdown stalls while Time.timeScale is 0.
		yield return new WaitForSeconds(timeToWait);
		Destroy(this);
	}
}
