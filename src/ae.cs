/*
 * Draws the Zombie texture stretched over the whole screen on every GUI event. It uses GUI.depth
 * Deph_zb to order itself against other OnGUI scripts.
 */
using System;
using UnityEngine;

[Serializable]
public class ae : MonoBehaviour
{
    public Texture Zombie;

    public Rect cabeza_zombie;

    public int Deph_zb;

    public ae()
    {
        cabeza_zombie = new Rect(0f, 0f, 0f, 0f);
    }

    public virtual void Start()
    {
        cabeza_zombie = new Rect(0f, 0f, Screen.width, Screen.height);
    }

    public virtual void OnGUI()
    {
        GUI.depth = Deph_zb;
        GUI.DrawTexture(cabeza_zombie, Zombie);
    }
}
