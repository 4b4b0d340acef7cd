/*
 * Every tiempo seconds, adds a quarter of the player's x velocity to velocidad and shows the
 * running total.
 */
using UnityEngine;

[System.Serializable]
public class Kilometros : MonoBehaviour {

	public GUIText guiKlm;
	public Transform Player;
	
	public int velocidad; 
	
	
	public float tiempo = 1;
	private float Tiempo;
	
	public void Start () {
		Tiempo = tiempo + Time.time;
	}
	public void Update () {
		if(Tiempo < Time.time){
			Tiempo = tiempo + Time.time;
			// The sum is truncated, so from 0 at velocity.x 10 it becomes 2, not 2.5.
			velocidad = (int)(velocidad + (Player.GetComponent<Rigidbody>().velocity.x/4));
			guiKlm.text = velocidad.ToString();
		}
	}
}
