/*
 * Replaces this object with the cambio prefab, turned 180 degrees on Y, when it is hit harder than
 * fortaleza; with soloZombie set, only hits from the player count.
 */
using UnityEngine;

[System.Serializable]
public class alTocarCambiarTransform : MonoBehaviour {
public float fortaleza  = 1 ;
public Transform cambio ;
public bool soloZombie  = true ;
public float escalaGrande  = 0.05f ;
public bool esHumano ;
public void OnCollisionEnter (Collision collision) {
if (soloZombie){
if (collision.gameObject.tag == "Player")if (collision.relativeVelocity.magnitude > fortaleza) {
// Humans killed this way are counted in PlayerPrefs.
if (esHumano)PlayerPrefs . SetInt("cantHumanosMuertos", PlayerPrefs . GetInt("cantHumanosMuertos") + 1);
Instantiate(cambio, transform.position, Quaternion .Euler(0, 180, 0));
Destroy(gameObject);
}
}else {
if (collision.relativeVelocity.magnitude > fortaleza) {
Instantiate(cambio, transform.position, Quaternion .Euler(0, 180, 0));
Destroy(gameObject);
}
}
}
}
