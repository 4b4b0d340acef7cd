/*
 * Shrinks the object by 0.01 on every axis each frame. Once x drops below 0.3, the scale is reset
 * to 0.3 before shrinking, so it settles at 0.29.
 */
using System;
using UnityEngine;

[Serializable]
public class exploTamanio : MonoBehaviour
{
    public virtual void Update()
    {
        if (transform.localScale.x < 0.3f)
        {
            transform.localScale = new Vector3(.3f, .3f, .3f);
        }
        transform.localScale = new Vector3(
            transform.localScale.x - 0.01f,
            transform.localScale.y - 0.01f,
            transform.localScale.z - 0.01f);
    }
}
