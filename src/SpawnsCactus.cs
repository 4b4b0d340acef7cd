/*
 * Spawns one random element at each spawn point. Range(0, 9) picks 0 to 8, so Elementos needs nine
 * entries.
 */
using UnityEngine;

[System.Serializable]
public class SpawnsCactus : MonoBehaviour {
public Transform[] ptsSpawn ;
public Transform[] Elementos ;
public void Start () {
for (var  i = 0 ; i < ptsSpawn.Length ; i ++) {
var  ele =  Random.Range(0, 9);
Instantiate(Elementos[ele], ptsSpawn[i].position, Quaternion .Euler(0, 0, 0));
}
}
}
