/*
 * Pushes this cactus away when the player hits it while the player's movimientoRunner BOOST is
 * "Gigante", then lets the cactus fall under gravity.
 */
using System;
using UnityEngine;

[Serializable]
public class choqueCactusPlayer : MonoBehaviour
{
    public Vector3 fuerza1;

    public int fuerza2;

    public choqueCactusPlayer()
    {
        fuerza1 = new Vector3(100, 100, 0);
        fuerza2 = 1000;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision c)
    {
        if (c.gameObject.tag == "Player" && ((movimientoRunner) c.gameObject.GetComponent(typeof(movimientoRunner))).BOOST == "Gigante")
        {
            // Random.value lies between 0 and 1, so r is a whole multiplier from 0 up to fuerza2
            // (1000 by default) applied to fuerza1.
            int r = (int) (UnityEngine.Random.value * fuerza2);
            rigidbody.AddForce(fuerza1 * r);
            rigidbody.useGravity = true;
        }
    }
}
