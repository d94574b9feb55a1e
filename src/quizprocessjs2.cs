/*
 * Freezes game time while a four-button quiz is shown, and the second button is the answer that
 * adds health. Any click locks all buttons, marks btn2 green, resumes time, and destroys the quiz
 * object t seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class quizprocessjs2 : MonoBehaviour
{
	public Button btn1;
	public Button btn2;
	public Button btn3;
	public Button btn4;
	public float t = 3;
	/// <summary>
	/// Handler for btn2: it ends the quiz and adds 25 to PlayerHealth.curHealth.
	/// </summary>
	public virtual void MyFunction ()
	{
		// ColorBlock is a struct, so btn1's colors are copied, edited, and then assigned to btn2.
		ColorBlock userColorBlock = btn1.colors;
		btn1.interactable = false;
		btn2.interactable = false;
		btn3.interactable = false;
		btn4.interactable = false;
		// The disabled colour must be green because btn2 has just been made non-interactable, and
		// that colour is the one it shows.
		userColorBlock.disabledColor = Color.green;
		userColorBlock.highlightedColor = Color.green;
		btn2.colors = userColorBlock;
		PlayerHealth.curHealth += 25;
		// Time must resume before the delayed Destroy, which counts in scaled time.
		Time.timeScale = 1;
		Destroy (gameObject, t);
	}
	/// <summary>
	/// Handler for every wrong button: it shows the right answer without changing health.
	/// </summary>
	public virtual void MyFunction1 ()
	{
		ColorBlock userColorBlock1 = btn1.colors;
		btn1.interactable = false;
		btn2.interactable = false;
		btn3.interactable = false;
		btn4.interactable = false;
		userColorBlock1.disabledColor = Color.green;
		userColorBlock1.highlightedColor = Color.green;
		btn2.colors = userColorBlock1;
		Time.timeScale = 1;
		Destroy (gameObject, t);
	}
	public virtual void Start ()
	{
		// Pauses scaled time until one of the answers is clicked.
		Time.timeScale = 0;
		btn1.onClick.AddListener (MyFunction1);
		btn2.onClick.AddListener (MyFunction);
		btn3.onClick.AddListener (MyFunction1);
		btn4.onClick.AddListener (MyFunction1);
	}
	public virtual void Update ()
	{
	}
}
