using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class tankautodestory : MonoBehaviour
{
    public tankautodestory()
    {
    }

    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Only a hit on an object tagged "deyal" removes this object.
        if (RuntimeServices.EqualityOperator(hit.gameObject.tag, "deyal"))
            Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
