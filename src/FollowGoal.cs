using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FollowGoal : MonoBehaviour
{
    public Transform goal;

    public FollowGoal()
    {
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Sets the agent's destination every frame so it follows a moving goal.
    /// </summary>
    public virtual void Update()
    {
        GetComponent<NavMeshAgent>().destination = goal.position;
    }

    public virtual void Main()
    {
    }
}
