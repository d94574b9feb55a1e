/*
 * Waits timeToWait seconds after Start, then loads the scene with build index levelIndexToLoad.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class newsceneLoader : MonoBehaviour
{
    public int levelIndexToLoad = 1;

    public float timeToWait = 30f;

    public virtual void Start()
    {
        StartCoroutine(LoadLevelAfterTime());
    }

    public virtual IEnumerator LoadLevelAfterTime()
    {
        // The wait uses scaled time, so a Time.timeScale of 0 delays the load.
        yield return new WaitForSeconds(timeToWait);
        Application.LoadLevel(levelIndexToLoad);
        levelIndexToLoad++;
    }
}
