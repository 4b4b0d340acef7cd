/*
 * Sets the scene's ambient light to color when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Oscurecer : MonoBehaviour
{
	public Color color;
	
	public void OnTriggerEnter (Collider c) {
		if (c.tag == "Player") {
			RenderSettings.ambientLight = color;
		}
	}
	
	void Update () {
	}
}
