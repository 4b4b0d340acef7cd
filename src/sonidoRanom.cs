/*
 * Sets a random pitch between valMin and valMax at start, without starting playback.
 */
using System;
using UnityEngine;

[System.Serializable]
public class sonidoRanom : MonoBehaviour
{
    public float valMin = 1.0f;
    public float valMax = 2.0f;

    public virtual void Start()
    {
        audio.pitch = UnityEngine.Random.Range(valMin, valMax);
    }
}
