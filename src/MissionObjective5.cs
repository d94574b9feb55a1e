/*
 * Shows a green objective box in the upper-left area until a coroutine started in Start waits
 * timeToWait seconds and destroys this component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MissionObjective5 : MonoBehaviour {

	public float timeToWait = 10;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        GUILayout.BeginArea(new Rect(100, 100, 300, 200), "\nMission Objective :\nKill atleast 20 West Pakistani Soldiers,\nYou can take Shelter in empty houses \nand behind sandbags", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	IEnumerator DestroyGUIAfterTime() {
		yield return new WaitForSeconds(timeToWait);
		// Destroying the component ends its OnGUI calls, while the GameObject stays.
		Destroy(this);
	}
}
