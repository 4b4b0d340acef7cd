/*
 * On spawn, adds puntosASumar to CORE.puntos and sets the LOGO_CEREBROS texture's scale to
 * escalaGrande.
 */
using UnityEngine;

[System.Serializable]
public class aniadirPuntos : MonoBehaviour {
public int puntosASumar  = 1 ;
private GUITexture GUIPuntos ;
public float escalaGrande  = 0.05f  ;
public void Start () {
CORE.puntos += puntosASumar;
GUIPuntos = GameObject.Find("LOGO_CEREBROS").guiTexture;
GUIPuntos.transform.localScale = new Vector2(escalaGrande, escalaGrande);
}
}
