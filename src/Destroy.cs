/*
 * Destroys its GameObject tiempo seconds after it starts.
 */
using UnityEngine;

[System.Serializable]
public class Destroy : MonoBehaviour {
	public void Start () {
		UnityEngine.Object.Destroy(this.gameObject, tiempo);
	}
	public float tiempo = 1;
}
