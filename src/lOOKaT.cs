/*
 * Turns this object every frame to face the objetivo transform.
 */
using System;
using UnityEngine;

[Serializable]
public class lOOKaT : MonoBehaviour
{
    public Transform objetivo;

    public virtual void Update()
    {
        transform.LookAt(objetivo);
    }
}
