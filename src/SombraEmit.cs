/*
 * Shortens its TrailRenderer's time by 0.1 once every tiempo seconds, so the trail keeps getting
 * shorter.
 */
using UnityEngine;

[System.Serializable]
public class SombraEmit : MonoBehaviour {
public float tiempo = 1 ;
private float Tiempo ;
public void Start () {
Tiempo = tiempo + Time . time;
}
public void Update () {
if (Tiempo < Time . time) {
Tiempo = tiempo + Time . time;
(gameObject.GetComponent("TrailRenderer") as TrailRenderer).time = (gameObject.GetComponent("TrailRenderer") as TrailRenderer).time - 0.1f ;
}
}
}
