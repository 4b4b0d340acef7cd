/*
 * Replaces itself with a random boost taken from BOOST.
 */
using UnityEngine;

[System.Serializable]
public class boostSpawner : MonoBehaviour {
public Transform[] BOOST ;
public int probabilidadDeQueAparezcaUnBoost  = 1 ;
public void Start () {
// Range with ints leaves out the top value, so the default 1 always draws 0, which passes the
// below-100 check.
var  probabilidad =  Random.Range(0, probabilidadDeQueAparezcaUnBoost);
if (probabilidad < 100) {
var  boostNumero =  Random.Range(0, BOOST.Length);
Instantiate(BOOST[boostNumero], transform.position, transform.rotation);
Destroy(gameObject);
}
}
}
