/*
 * Tilts the auto transform while a collision lasts and plays its audio on contact; leaving the
 * collision zeroes the tilt again.
 */
using UnityEngine;

public class DetectorChoques : MonoBehaviour
{
	public Transform auto;
	public float indiceRotacion = 0.01f;
	
	void OnCollisionEnter(Collision c) {
				
		Quaternion rot = auto.rotation;
		rot.z = indiceRotacion;
		auto.rotation = rot;
		auto.audio.Play();
	}
	
	void OnCollisionExit(Collision c) {
		
		Quaternion rot = auto.rotation;
		rot.z = 0;
		auto.rotation = rot;
	}
}
