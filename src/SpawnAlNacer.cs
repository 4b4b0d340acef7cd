/*
 * At start, spawns the prefab at the fixed point (0.84, 0, 0) with this object's rotation.
 */
using UnityEngine;

[System.Serializable]
public class SpawnAlNacer : MonoBehaviour {
public Transform spawn ;
public void Start () {
Instantiate(spawn, new Vector3(0.84f, 0, 0), transform.rotation);
}
}
