/*
 * Places and sizes its GUI texture every frame from screen fractions, so 0.25 on an 800-pixel-wide
 * screen puts the inset x at 200 pixels.
 */
using UnityEngine;

[System.Serializable]
public class AcomodamientoGeneral : MonoBehaviour {
public float tamX ;
public float tamY ;
public float poxX ;
public float posY ;
public AcomodamientoGeneral () {
tamX = 0.25f ;
tamY = 0.25f ;
poxX = 0.25f ;
posY = 0.25f ;
}
public void Update () {
guiTexture . pixelInset = new Rect(poxX * Screen . width, posY * Screen . height, tamX * Screen . width, tamY * Screen . height);
}
}
