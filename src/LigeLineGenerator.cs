/*
 * Empty behaviour whose Start and Update do nothing when Unity calls them.
 */
using UnityEngine;

[System.Serializable]
public class LigeLineGenerator : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	}
}
