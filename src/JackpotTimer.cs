/*
 * Counts timer down each frame and labels minutes:seconds until it is no longer positive.
 */
using UnityEngine;

[System.Serializable]
public class JackpotTimer : MonoBehaviour{
	public float timer=30;
	public int seconds=0;
	public int minutes=0;
	public GUIStyle guiStyle;

	public virtual void  Update (){
		timer-=Time.deltaTime;
		// For 75.4, seconds is 15 and minutes 1.
		seconds=(int)(timer%60);
		minutes=(int)(timer/60);
	}

	public virtual void  OnGUI (){
		if((timer>0)) GUI.Label(new Rect(100,100,200,100),"Time Remaining : "+minutes+":"+seconds,guiStyle); else GUI.Label(new Rect(100,100,200,100),"Time's Up",guiStyle);
	}
}
