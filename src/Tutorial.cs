/*
 * Blinks a tutorial texture with sound while the player is in its trigger, flipping it every
 * tiempo seconds, and removes itself when the player leaves.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial : MonoBehaviour {
public GUITexture textura ;
public bool activoTextura ;
public bool enTrigger ;
public float tiempo  = 0.1f ;
public float Tiempo ;
public void Start () {
Tiempo = Time . time + Tiempo;
}
public void Update () {
if ((enTrigger && Tiempo < Time . time)) {
Tiempo = Time . time + tiempo;
activoTextura = !activoTextura;
print(activoTextura);
}
if (activoTextura) {
textura.enabled = true;
// Sound plays while the texture is shown, not restarted before it ends.
if (!audio.isPlaying) audio.Play();
}else textura.enabled = false;
}
public void OnTriggerStay (Collider c) {
if (c.gameObject.tag == "Player")enTrigger = true;
}
public void OnTriggerExit (Collider c) {
if (c.gameObject.tag == "Player"){
enTrigger = false;
activoTextura = false;
// Destroy takes effect at the end of the frame, so the texture is still switched off below.
Destroy(gameObject);
textura.enabled = false;
}
}
}
