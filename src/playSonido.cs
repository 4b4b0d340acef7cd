/*
 * Plays the attached audio once at start, with a random pitch between valMin and valMax.
 */
using System;
using UnityEngine;

[System.Serializable]
public class playSonido : MonoBehaviour
{
    public float valMin = 1.0f;
    public float valMax = 2.0f;

    public virtual void Start()
    {
        audio.pitch = UnityEngine.Random.Range(valMin, valMax);
        audio.Play();
    }
}
