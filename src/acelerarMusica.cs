/*
 * Any collider entering sets the camera's music pitch to velocidadMusica, which doubles it by
 * default.
 */
using UnityEngine;

[System.Serializable]
public class acelerarMusica : MonoBehaviour {
public Transform camara ;
public float velocidadMusica  = 2 ;
public void OnTriggerEnter () {
camara.audio.pitch = velocidadMusica;
}
}
