/*
 * Runs the level HUD and holds static score, distance, life, recovery meter, ground flag and pause
 * flag that other scripts read and change, such as AplicarDanio lowering vida. Each Update records
 * the longest airtime and caps vida at vidaMax. It also picks the life and meter textures, eases
 * the score icon back to its base size, shows the distance and toggles the speed overlays. A first
 * touch near the top sets pausa, and OnGUI then freezes time and draws the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class CORE : MonoBehaviour {

	public static int puntos;
	public static int caminoRecorrido;
	
	//se utiliza para guardar el tiempo maximo de salto
	public int maxTiempo;
	private int tiempoSalto = 1;
	private float TiempoSalto;
	private int contadorTiempoAire;
	public static bool enSuelo;
	public static int vida;
	public static float vidaMin = 1; 
	public static float recuperarVida;
	public static bool pausa = false;
	
	public Transform guiRecuperarVida;
	
	public GUITexture guiVidas; 
	public GUITexture guiMarcoCerebro;
	public float vidaMax = 3;
	public Texture[] guiVidasTexturas; 
	public Texture[]	texturaMarcoCerebro; 
	public GUIText GuiPuntos;
	public GUIText GuiPuntosSombra;
	public bool RAGE;
	public Transform player;
	public Transform posInicial;
	
	// usado para el punteo
	public GUITexture GUIPuntos;
	private float escalaOriginal;
	public float escalaGrande = 0.05f;
	public float velCrecimiento = 0.0001f;
	
	public Texture fondoPausa;
	public GUIStyle btnResume;
	public GUIStyle btnMenu;
	public GUIStyle btnExit;
	

	// Variables de los cambios de velocidad
	public GUIText GUIkms;
	public GUIText GUIkmsSombra;
	public Transform velocidaFiltro1;
	public Transform velocidaFiltro2;
	public Transform velocidaFiltro3;
	public Vector2 pos;
	
	public void Start (){
		// Static fields outlive scene loads, so Start resets score and life for each new level.
		puntos = 0;
		vida = (int)vidaMax;
		escalaOriginal = GUIPuntos.transform.localScale.x;
		maxTiempo = PlayerPrefs.GetInt("saltoMaximo");
	}
	public void Update (){
		if(enSuelo==false){
			// Counts whole seconds in the air: a new tick each time timeSinceLevelLoad passes
			// TiempoSalto, one second apart, the first one a second after leaving the ground.
			if(Time.timeSinceLevelLoad > TiempoSalto){
				TiempoSalto = Time.timeSinceLevelLoad + tiempoSalto;
				contadorTiempoAire += 1;
			}
			// The longest airtime, starting from the one saved, is saved each time it grows; landing
			// resets the counter.
			if(contadorTiempoAire > maxTiempo){
			maxTiempo = contadorTiempoAire;
			PlayerPrefs.SetInt("saltoMaximo", maxTiempo);
			}
		}else{
			contadorTiempoAire = 0;
			TiempoSalto = Time.timeSinceLevelLoad + tiempoSalto;
		}
		
		if(player==null){
			player = GameObject.Find("Player").transform;
		}
 		if (Input.touchCount > 0){

			// Touch y counts up from the bottom, so only a touch in the top 15% of the screen
			// pauses.
			if(Input.GetTouch(0).position.y > Screen.height* 0.85f){
				pausa = true;
			}
		}

		// vida indexes guiVidasTexturas directly below, so it is capped at vidaMax first; the
		// array needs one texture for each value from 0 to vidaMax.
		if(vida > vidaMax){
		vida = (int)vidaMax;
		}


		// punteo
		if(GUIPuntos.transform.localScale.x <= escalaOriginal){
			GUIPuntos.transform.localScale = (Vector3)new Vector2(escalaOriginal,escalaOriginal);
		}else{
			GUIPuntos.transform.localScale = GUIPuntos.transform.localScale - (Vector3)new Vector2(velCrecimiento,velCrecimiento);
		}

		//VUDAS
		guiVidas.texture = guiVidasTexturas[vida];
		// CEREBRO
		if(recuperarVida >10){
			recuperarVida = 0;		
			vida += 1;
			Instantiate(guiRecuperarVida, new Vector3 (0,0,0), transform.rotation); 
		}
		if(recuperarVida <0){
			recuperarVida = 10 ;	
		}
		guiMarcoCerebro.texture = texturaMarcoCerebro[(int)(recuperarVida) ];
			

		GuiPuntos.text = puntos.ToString();
		GuiPuntosSombra.text = puntos.ToString();

	

		//CALCULO LOS METROS RECORRIDOS
		caminoRecorrido = (int)(3*(player.position.x -posInicial.position.x)); // Distancia que hay entre el "0" y el player.
		GUIkms.text = caminoRecorrido + " m.";
		GUIkmsSombra.text = caminoRecorrido + " m.";
		
		//FILTROS DE VELOCIDAD
		if (player.GetComponent<Rigidbody>().velocity.x >8 || player.GetComponent<Rigidbody>().velocity.y > 8){
			velocidaFiltro1.active = true;
		}else{
			velocidaFiltro1.active = false;
		}
		if (player.GetComponent<Rigidbody>().velocity.x >10 || player.GetComponent<Rigidbody>().velocity.y > 10){
			velocidaFiltro2.active = true;
		}else{
			velocidaFiltro2.active = false;
		}
		if (player.GetComponent<Rigidbody>().velocity.x >12 || player.GetComponent<Rigidbody>().velocity.y > 12){
			velocidaFiltro3.active = true;
		}else{
			velocidaFiltro3.active = false;
		}
	}
	public void OnGUI()
	{
		// Time scale is set to zero on every GUI pass while paused, halting scaled time until
		// Resume or Menu restores it.
		if(pausa){
			Time.timeScale = 0;
			GUI.Label(new Rect(0,0,Screen.width,Screen.height), fondoPausa); 
			if(GUI.Button(new Rect(Screen.width *0.33f, Screen.height *0.3f,(	Screen.width/3 ),(Screen.width *0.10f) ),"Resume", btnResume)){
				// Resume clears horizontal and vertical velocity so the player does not carry
				// speed out of the pause.
				Vector3 velocidad = this.player.GetComponent<Rigidbody>().velocity;
				velocidad.y=0;
				velocidad.x=0;
				this.player.GetComponent<Rigidbody>().velocity = velocidad;
				pausa = false;
				Time.timeScale = 1;
			}
			if(GUI.Button(new Rect(Screen.width *0.43f, Screen.height *0.47f,(	Screen.width/3 ),(Screen.width *0.10f) ),"Menu", btnMenu)){
				pausa = false;
				Time.timeScale = 1;
				LOADSCREEN.cargarEtapa = "MenuSeleccion Etapas";
				// The load screen opens only once its scene is fully streamed; otherwise the click
				// just sets the target and unpauses.
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
					Application.LoadLevel("LoadScreen");
			}
			if(GUI.Button(new Rect(Screen.width *0.45f, Screen.height *0.62f,(	Screen.width/3 ),(Screen.width *0.10f) ),"exit", btnExit)){
				pausa = false;
				Application.Quit();
			}

		}
	}
}
