/*
 * Trigger zone that kills the player: a collider tagged "Player" that stays inside is marked
 * muerto, and CORE.vida is set to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class deadLine : MonoBehaviour
{
    public virtual void Start()
    {
        GameObject.Find("CORE");
    }

    public virtual void OnTriggerStay(Collider c)
    {
        if (c.tag == "Player")
        {
            ((movimientoRunner) c.GetComponent(typeof(movimientoRunner))).muerto = true;
            CORE.vida = 0;
        }
    }
}
