/*
 * Gives its rigidbody one launch at start. VelocityChange ignores mass, and each axis gets fuerza
 * plus up to randomFuerza, so 100 to 200 with the defaults.
 */
using UnityEngine;

[System.Serializable]
public class ImpulsoSinEfecto : MonoBehaviour {
public Vector3 fuerza  = new Vector3(100, 100, 100)  ;
public Vector3 randomFuerza  = new Vector3(100, 100,  100)  ;
public void Start () {
var  frandX =  Random.value * randomFuerza.x;
var  frandY =  Random.value * randomFuerza.y;
var  frandZ =  Random.value * randomFuerza.z;
rigidbody . AddForce(new Vector3(fuerza.x + frandX, fuerza.y + frandY, fuerza.z + frandZ), ForceMode .VelocityChange);
}
}
