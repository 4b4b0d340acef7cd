/*
 * Player pickup: counts a brain in PlayerPrefs, spawns punto, removes itself, and may add 0.5 to
 * CORE.recuperarVida.
 */
using UnityEngine;

[System.Serializable]
public class alTocarCambiarTransformTrigger : MonoBehaviour {
public Transform punto ;
public bool recuperarVida ;
public void OnTriggerEnter (Collider c) {
if (c.tag == "Player") {
PlayerPrefs . SetInt("cantCerebros", PlayerPrefs . GetInt("cantCerebros") + 1);
Instantiate(punto, transform.position, Quaternion .Euler(0, 0, 0));
Destroy(gameObject);
if (recuperarVida) CORE.recuperarVida += 0.5f;
}
}
}
