/*
 * Starts the Musica clip on this object's audio source tiempo seconds after start.
 */
using UnityEngine;

[System.Serializable]
public class IntroMusica : MonoBehaviour {
	
	public float tiempo;
	public float Tiempo ;
	public AudioClip Musica ;
	public void Start () {
		Tiempo = Time.time + tiempo;
	}
	public void Update () {
		if(Tiempo < Time.time){
			audio.clip = Musica;
			audio.Play();
			// Pushing Tiempo far ahead keeps the clip from being restarted on later frames.
			Tiempo = Time.time + 1000000000;
		}
	}
}
