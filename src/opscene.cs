/*
 * Unity scene-flow and gameplay helper components, each attached to objects in the editor and
 * driven by Unity's callbacks. Some load a scene once it has streamed in, skip a scene with an
 * on-screen button, or switch scenes from a clickable menu object after a sound. Others fade a
 * GUITexture in and out, spawn a prefab, or show a mission objective that removes itself after a
 * delay. The health pickups share state only through the static PlayerHealth.curHealth.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class firstscenenew : MonoBehaviour {
	
	public string levelName1;

	void Update () {
		// A progress of 1 means the named level is fully available, so Update polls every frame
		// and loads only then.
		if( Application.GetStreamProgressForLevel(levelName1) == 1)
		Application.LoadLevel(levelName1);
	}
}
[System.Serializable]
public class loadlevel : MonoBehaviour {
	
	public string levelName;

	void Update () {
		if( Application.GetStreamProgressForLevel(levelName) == 1)
		Application.LoadLevel(levelName);
	}
}
[System.Serializable]
public class skipLevel4 : MonoBehaviour {
	
	void OnGUI (){
		
		// The button sits 100 px in from the right and bottom edges at 70x30, so on a 1280x720
		// screen it starts at (1180, 620).
		if (GUI.Button (new Rect (Screen.width - 100, Screen.height - 100, 70, 30), "Skip")){
			
			Application.LoadLevel("loadinglevel_4");
		}
	}
	
}
[System.Serializable]
public class skiplevel5 : MonoBehaviour {
	
	void OnGUI (){
		
		if (GUI.Button (new Rect (Screen.width - 100, Screen.height - 100, 70, 30), "Skip")){
			
			Application.LoadLevel("loadinglevel_5");
		}
	}
	
}
[System.Serializable]
public class skiplevel6 : MonoBehaviour {
	
	void OnGUI (){
		
		if (GUI.Button (new Rect (Screen.width - 100, Screen.height - 100, 70, 30), "Skip")){
			
			Application.LoadLevel("loadinglevel_6");
		}
	}
	
}
[System.Serializable]
public class skipsuvopur : MonoBehaviour {
	
	void OnGUI (){
		
		if (GUI.Button (new Rect (Screen.width - 100, Screen.height - 100, 70, 30), "Skip")){
			
			Application.LoadLevel("loadinglevel_3");
		}
	}
	
}
[System.Serializable]
public class GUITextureFader : MonoBehaviour {
	
	public GUITexture  guiObject;

	public float  fadeTime = 1.0f;

	/// <summary>
	/// Each yield waits for the nested coroutine to finish, so the order is fade in, hold for 2 s,
	/// then fade out.
	/// </summary>
	IEnumerator Start () {
		yield return StartCoroutine(FadeGUITexture(guiObject,fadeTime,Fade.In));
		yield return new WaitForSeconds(2);
		yield return StartCoroutine(FadeGUITexture(guiObject,fadeTime,Fade.Out));
	}

	IEnumerator FadeGUITexture (GUITexture guiObject, float timer, Fade fadeType) {
		var start = ((fadeType != Fade.In)?1.0f:0);
		var end = ((fadeType != Fade.In)?0:1.0f);
		var i = 0.0f;
		// i grows by deltaTime/timer, so it reaches 1 after timer seconds; with fadeTime 1 at 60
		// fps that is about 60 frames.
		var step = (1.0f / timer);
		while (i < 1.0f) {
			i += (step * Time.deltaTime);
			// Lerp clamps i at 1, so the last frame lands exactly on end; the 0.5 factor caps
			// alpha at 0.5, not 1.
			var fadeAlpha = Mathf.Lerp(start, end, i)*0.5f;
			// Color is a struct, so it is copied, changed, and assigned back for the change to
			// take effect.
			Color color = guiObject.color;
			color.a = fadeAlpha;
			guiObject.color = color;
			yield return null;
		}
	}
}
[System.Serializable]
[RequireComponent (typeof (AudioSource))]
public class button : MonoBehaviour {
	
	public string levelToLoad;

	public AudioClip soundhover;

	public AudioClip beep;

	public bool  QuitButton  =  false;
	

	public virtual void  OnMouseEnter (){
		
		GetComponent<AudioSource>().PlayOneShot(soundhover);
		
	}

	public virtual IEnumerator OnMouseUp (){
		
		GetComponent<AudioSource>().PlayOneShot(beep);
		
		// The beep gets 0.35 s to play before the scene changes or the application quits.
		yield return new WaitForSeconds (0.35f);
		
		// When QuitButton is true, levelToLoad is ignored.
		if(QuitButton)
			
			Application.Quit();
		
		else
			
			Application.LoadLevel(levelToLoad);
		
	}
	
}
[System.Serializable]
public class LifeLineIndicator : MonoBehaviour {
	
	public GameObject randques;

	public GameObject LifeLineText;

	public Font font;

	public string stringToEdit = "You can use Lifeline To regain Health by answering some related Questions!!!Press 'Y'to use Life LIne, Press 'N' to cancel !/n";

	void Start (){
		// Spawns one copy of randques at this object's position and rotation on start.
		Instantiate (randques, transform.position, transform.rotation);
	}

	void Update (){
	}
}
[System.Serializable]
public class MissionObjective1 : MonoBehaviour {
	
	public float timeToWait =10f;
	void Start (){
		StartCoroutine(DestroyGUIAfterTime());
	}
	void OnGUI()
	{
		GUI.color = Color.green;
		// Draws a window-styled 300x200 box at (100,100) with the objective text as its title.
		GUILayout.BeginArea (new Rect (100, 100, 300, 200),"\nMission Objective :\n" +"Kill atleast 20 West Pakistani Soldiers,"+"\n"+"You can take Shelter in empty houses "+"\n"+"and behind sandbags",GUI.skin.window);
		GUILayout.EndArea ();
	}
	IEnumerator DestroyGUIAfterTime ()
	{
		yield return new WaitForSeconds(timeToWait);
		// Destroy(this) removes only this component, so the box stops drawing after timeToWait
		// seconds while the GameObject stays.
		Destroy(this);
	}
}
[System.Serializable]
public class MissionObjective2 : MonoBehaviour {
	
	public float timeToWait =10f;
	void Start (){
		StartCoroutine(DestroyGUIAfterTime());
	}
	void OnGUI()
	{
		GUI.color = Color.green;
		GUILayout.BeginArea (new Rect (100, 100, 300, 200),"\nMission Objective :\n" +"Kill atleast 20 West Pakistani Soldiers,"+"\n"+"You can take Shelter in empty houses "+"\n"+"and behind sandbags"+"\n"+"you can use knife if enemy is in close distance",GUI.skin.window);
		GUILayout.EndArea ();
	}
	IEnumerator DestroyGUIAfterTime ()
	{
		yield return new WaitForSeconds(timeToWait);
		// Same timed self-removal as the first objective.
		Destroy(this);
	}
}
[System.Serializable]
public class RennerixHealth : MonoBehaviour {

	public PlayerHealth playerHealth;

	public AudioClip pickupSound;
	
	void OnControllerColliderHit(ControllerColliderHit hit){
		
		if (hit.gameObject.tag == "healthpickup") {
			
			Destroy(hit.gameObject);
			
			print("Gained 25% Health");
			
			// curHealth is static, so this changes the shared value, not anything reached through
			// the playerHealth field.
			PlayerHealth.curHealth += 30;

			AudioSource.PlayClipAtPoint(pickupSound, transform.position);
			
		}
		
		
	}
}
[System.Serializable]
public class RennerixHealthBox : MonoBehaviour {
	
	public PlayerHealth playerHealth;
	
	public int healthPickup = 10;

	public AudioClip pickupSound;

	void OnTriggerEnter(Collider col)
	{		
		// With the default 10, health 90 becomes 100; at 91 or above the box is neither applied
		// nor destroyed, so it stays for later.
		if (col.tag == "FPC" && PlayerHealth.curHealth < 91)
		{
			PlayerHealth.curHealth += healthPickup;
			AudioSource.PlayClipAtPoint(pickupSound, transform.position);
			// Destroying the box after applying it makes each box usable once.
			Destroy(gameObject);

		}		
	}
}
[System.Serializable]
public class RennerixHealthBox1 : MonoBehaviour {
	
	public PlayerHealth playerHealth;
	
	public int healthPickup = 10;
	
	public AudioClip pickupSound;
	
	void OnTriggerEnter(Collider col)
	{		
		// Same rule as RennerixHealthBox: below 91 the box heals and is consumed.
		if (col.tag == "FPC" && PlayerHealth.curHealth < 91)
		{
			PlayerHealth.curHealth += healthPickup;
			AudioSource.PlayClipAtPoint(pickupSound, transform.position);
			Destroy(gameObject);
			
		}		
	}
}
[System.Serializable]
public class NewBehaviourScript2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
