/*
 * On a Player-tagged trigger entry, spawns fire at the object found by path
 * Player/Zombie/ZombieCuerpo and parents it there so it follows.
 */
using UnityEngine;

public class Quemador : MonoBehaviour
{
	public Transform fuego;
	
	public void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			
			Transform nuevoFuego = Instantiate(fuego, GameObject.Find("Player/Zombie/ZombieCuerpo").transform.position, transform.rotation) as Transform;
			nuevoFuego.parent = GameObject.Find("Player/Zombie/ZombieCuerpo").transform;
			
		}
	}
}
