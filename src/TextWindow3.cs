/*
 * Shows a green caption box anchored to the lower-right corner, and after timeToWait seconds the
 * coroutine destroys this component so drawing stops.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextWindow3 : MonoBehaviour {

	public float timeToWait = 30;
	
	public void Start () {
		StartCoroutine(DestroyGUIAfterTime());
	}

    void OnGUI()
    {
        GUI.color = Color.green;
        // This text runs to more lines than most of the others, yet it shares the same 75 px box
        // height.
        GUILayout.BeginArea(new Rect(Screen.width - 250, Screen.height - 100, 225, 75), "\nShuvopur Bridge ,Located over \nFeni river \n dividing mirsarai,Chittagong \nand Chagalnaiya,Feni.\n", GUI.skin.window);
        GUILayout.EndArea();
    }
	
	IEnumerator DestroyGUIAfterTime() {
		yield return new WaitForSeconds(timeToWait);
		Destroy(this);
	}
}
