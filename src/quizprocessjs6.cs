using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quiz panel that pauses play on Start and resumes it once any of the four answers is picked. btn2
/// is always the answer shown as right.
/// </summary>
[Serializable]
public class quizprocessjs6 : MonoBehaviour
{
    public Button btn1;

    public Button btn2;

    public Button btn3;

    public Button btn4;

    /// <summary>
    /// Seconds the panel stays up after a pick. The delay is counted in scaled time.
    /// </summary>
    public float t;

    public quizprocessjs6()
    {
        t = 3f;
    }

    /// <summary>
    /// Right pick: locks all four buttons, shows btn2 green and adds 25 health.
    /// </summary>
    public virtual void MyFunction()
    {
        ColorBlock colorBlock = btn1.colors;
        btn1.interactable = false;
        btn2.interactable = false;
        btn3.interactable = false;
        btn4.interactable = false;
        // The buttons are locked by now, so the disabled colour is the one that shows. Setting
        // only the highlight colour would not turn btn2 green.
        colorBlock.disabledColor = Color.green;
        colorBlock.highlightedColor = Color.green;
        btn2.colors = colorBlock;
        PlayerHealth.curHealth += 25;
        // Time must resume before the delayed Destroy. At timeScale 0 the delay would never run
        // out.
        Time.timeScale = 1f;
        Destroy(gameObject, t);
    }

    /// <summary>
    /// Wrong pick: the same lock and green reveal of btn2, with no health change.
    /// </summary>
    public virtual void MyFunction1()
    {
        ColorBlock colorBlock = btn1.colors;
        btn1.interactable = false;
        btn2.interactable = false;
        btn3.interactable = false;
        btn4.interactable = false;
        colorBlock.disabledColor = Color.green;
        colorBlock.highlightedColor = Color.green;
        btn2.colors = colorBlock;
        Time.timeScale = 1f;
        Destroy(gameObject, t);
    }

    public virtual void Start()
    {
        // Freezes play until an answer is picked.
        Time.timeScale = 0f;
        btn1.onClick.AddListener(MyFunction1);
        btn2.onClick.AddListener(MyFunction);
        btn3.onClick.AddListener(MyFunction1);
        btn4.onClick.AddListener(MyFunction1);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
