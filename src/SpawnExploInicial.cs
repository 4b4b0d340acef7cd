/*
 * At start, spawns the prefab at this object's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class SpawnExploInicial : MonoBehaviour {
public Transform exploInicial ;
public void Start () {
Instantiate(exploInicial, transform.position, transform.rotation);
}
}
