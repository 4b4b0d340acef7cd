/*
 * Scrolls its material's main texture offset in steps: every tiempo seconds the offset grows by
 * velx and vely, by default 0.5 every 0.3 seconds.
 */
using UnityEngine;

[System.Serializable]
public class TexturaMovimiento : MonoBehaviour {
public float velx  = 0.5f ;
public float vely  = 0.5f ;
private float razonX ;
private float razonY ;
public float tiempo  = 0.3f ;
private float Tiempo ;
public void Start () {
Tiempo = Time . time + tiempo;
}
public void Update () {
if (Tiempo < Time . time) {
razonX += velx;
razonY += vely;
Tiempo = Time . time + tiempo;
}
if (velx > 1)velx = 0 ;
if (vely > 1)vely = 0 ;
renderer . material . SetTextureOffset("_MainTex", new Vector2(razonX, razonY));
}
}
