/*
 * Loads the "menuSeleccion Etapas" level once Tiempo seconds (30 by default) have passed since
 * this level loaded and that level has fully streamed in.
 */
using System;
using UnityEngine;

[Serializable]
public class creditos : MonoBehaviour
{
    public float Tiempo;

    public creditos()
    {
        Tiempo = 30;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Tiempo < Time.timeSinceLevelLoad && Application.GetStreamProgressForLevel("menuSeleccion Etapas") == 1)
            Application.LoadLevel("menuSeleccion Etapas");
    }
}
