/*
 * Tracks the boss fight's life. Start resets the static score, destruction counter and vida, which
 * AplicarDanio lowers when isBoss is set. Update caps vida at vidaMax and shows the matching
 * texture. Once vida falls below one, or five fingers touch at once, it spawns CuerpoMuerto at the
 * player and puertas at puertasPos.
 */
using UnityEngine;



[System.Serializable]
public class COREBoss : MonoBehaviour {

	public static int puntos;
	public static int destruccionLvl;
	
	
	public static float vidaMin = 1; 
	public static int vida;
	public static float recuperarVida;

	public bool muerto = false;
	
	public Transform CuerpoMuerto;
	
	
	public Transform puertas;
	public Vector3 puertasPos;
	
	public GUITexture guiVidas; 
	public float vidaMax = 3;
	public Texture[] guiVidasTexturas; 
	public Transform player;
	public void Start (){
		puntos = 0;
		destruccionLvl =0;
		vida = (int)vidaMax;
		
	}
	public void Update (){
		
		if(vida > vidaMax){
		vida = (int)vidaMax;
		}
		
		
		
		//VUDAS
		guiVidas.texture = guiVidasTexturas[vida];
		
		if(1 > vida || Input.touchCount == 5){
				muerto = true;
		}
		// The death runs once: the player is destroyed, so this script then stops.
		if(muerto){
			Instantiate(CuerpoMuerto, player.position, transform.rotation); 
			Instantiate(puertas, puertasPos, Quaternion.identity); 
			Destroy(player.gameObject);
			enabled = false;
		}
		
		// Each branch maps one vida value from 0 to 10 to the texture at that index, so
		// guiVidasTexturas needs eleven entries.
		if(vida == 10)
		guiVidas.texture = guiVidasTexturas[10];
		if(vida == 9)
		guiVidas.texture = guiVidasTexturas[9];
		if(vida == 8)
		guiVidas.texture = guiVidasTexturas[8];
		if(vida == 7)
		guiVidas.texture = guiVidasTexturas[7];
		if(vida == 6)
		guiVidas.texture = guiVidasTexturas[6];
		if(vida == 5)
		guiVidas.texture = guiVidasTexturas[5];
		if(vida == 4)
		guiVidas.texture = guiVidasTexturas[4];
		if(vida == 3)
		guiVidas.texture = guiVidasTexturas[3];
		if(vida == 2)
		guiVidas.texture = guiVidasTexturas[2];
		if(vida == 1)
		guiVidas.texture = guiVidasTexturas[1];
		if(vida == 0)
		guiVidas.texture = guiVidasTexturas[0];
	
	}

	
}
