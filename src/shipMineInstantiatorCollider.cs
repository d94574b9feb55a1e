using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class shipMineInstantiatorCollider : MonoBehaviour
{
    public shipMineInstantiatorCollider()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        // Matches on the exact object name, so a renamed or cloned ship is not removed.
        if (RuntimeServices.EqualityOperator(col.gameObject.name, "ship"))
            Destroy(col.gameObject);
    }

    public virtual void Main()
    {
    }
}
