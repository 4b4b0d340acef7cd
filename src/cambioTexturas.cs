/*
 * Cycles this object's material main texture through three textures, taking one step every tiempo
 * seconds by comparing Time.time against a stored deadline.
 */
using System;
using UnityEngine;

[Serializable]
public class cambioTexturas : MonoBehaviour
{
    public Texture textura1;

    public Texture textura2;

    public Texture textura3;

    public float tiempo;

    public float Tiempo;

    public float contador;

    public virtual void Start()
    {
        Tiempo = Time.time + tiempo;
    }

    public virtual void Update()
    {
        if (Tiempo < Time.time)
        {
            // Incrementing before the checks means that, starting from 0, the order is textura2,
            // textura3, textura1; the reset to -1 makes the next step land on 0.
            Tiempo = Time.time + tiempo;
            contador += 1;
            if (contador == 0)
                transform.renderer.material.mainTexture = textura1;
            if (contador == 1)
                transform.renderer.material.mainTexture = textura2;
            if (contador == 2)
            {
                transform.renderer.material.mainTexture = textura3;
                contador = -1;
            }
        }
    }
}
