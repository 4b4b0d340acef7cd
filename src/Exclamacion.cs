/*
 * While the player stays in its trigger, spawns the exclamation prefab at most once per
 * tiempoSpawn seconds.
 */
using UnityEngine;

[System.Serializable]
public class Exclamacion : MonoBehaviour {
public Transform ExclamacionPrefabs ;
public Vector3 ptoSpawn  = new Vector3(0.85f, 0.36f, 0)  ;
public float tiempoSpawn  = 1 ;
private float TiempoSpawn ;
public void Start () {
TiempoSpawn = Time . time + tiempoSpawn;
}
public void OnTriggerStay (Collider c) {
if ((c.gameObject.tag == "Player" && Time . time > TiempoSpawn)) {
TiempoSpawn = Time . time + tiempoSpawn;
// Spawns at the fixed world point ptoSpawn, not at this object.
Instantiate(ExclamacionPrefabs, ptoSpawn, transform.rotation);
}
}
}
