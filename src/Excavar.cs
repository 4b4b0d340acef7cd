/*
 * While touching colliders with the chosen tag, spawns an explosion at its own position at random
 * intervals.
 */
using UnityEngine;

[System.Serializable]
public class Excavar : MonoBehaviour {
public Transform Explo ;
public Transform Explo2 ;
public float tiempo  = 1 ;
public float tiempoRandom  = 0.5f ;
private float Tiempo ;
public string conQueColisiono  = "Suelo" ;
/// <summary>
/// Static, so this one flag switches every instance from Explo to Explo2 at once.
/// </summary>
public static bool colisionPared  = false ;
public void Start () {
Tiempo = tiempo + tiempoRandom * Random.value;
}
public void OnTriggerStay (Collider c) {
if ((c.tag == conQueColisiono && Time . time > Tiempo)) {
// The next spawn comes tiempo plus up to tiempoRandom seconds later: with 1 and 0.5, between 1 and
// 1.5 seconds.
Tiempo = Time . time + tiempo + tiempoRandom * Random.value;
if (colisionPared)Instantiate(Explo2, transform.position, Quaternion .Euler(0, 0, 0)) ; else Instantiate(Explo, transform.position, Quaternion .Euler(0, 0, 0));
}
}
}
