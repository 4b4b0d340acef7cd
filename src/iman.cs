/*
 * Each frame spent inside a collider named "Iman", this object moves a Time.deltaTime * 10
 * fraction of the way toward it.
 */
using System;
using UnityEngine;

[Serializable]
public class iman : MonoBehaviour
{
    public virtual void OnTriggerStay(Collider c)
    {
        if (c.name == "Iman")
            transform.position = Vector3.Lerp(transform.position, c.transform.position, Time.deltaTime * 10);
    }
}
