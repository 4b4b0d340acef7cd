/*
 * Starts an idle grass clip, then on a Player-tagged trigger entry switches to the movement clip,
 * plays audio and spawns particles at the player.
 */
using UnityEngine;

public class Pasto : MonoBehaviour
{
	public Transform pasto;
	public Transform particulaPasto;
	
	void Start(){
		pasto.animation.CrossFade("idlePasto");
	}
	
	public void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			pasto.animation.CrossFade("movPasto");	
			pasto.audio.Play();
			Instantiate(particulaPasto, c.transform.position, transform.rotation);
				
		}
	}
}
