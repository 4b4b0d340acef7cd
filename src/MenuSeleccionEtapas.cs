/*
 * Runs a five-panel stage menu in which each panel is one screen wide, and a swipe read in Update
 * steps a panel index, anim, between 0 and 4 by playing the animation clip for that step. Update
 * stores the swipe delta, then on a later frame passes it to mover1 (forward) or mover2 (back), or
 * to esperar, which drops it at either end. OnGUI draws each panel as a GUI group holding one
 * centred button, or a locked texture when that world's PlayerPrefs flag is not 1.
 */
using UnityEngine;

public class MenuSeleccionEtapas : MonoBehaviour
{
	// Variables de las areas de las camaras
	public Rect level_1 = new Rect(0, 0, 0, 0);
	public Rect level_2 = new Rect(0, 0, 0, 0);
	public Rect level_3 = new Rect(0, 0, 0, 0);
	public Rect level_4 = new Rect(0, 0, 0, 0);
	public Rect level_5 = new Rect(0, 0, 0, 0);
		
	// Variable de la textura del block world
	public Texture imagen_block_world;
	public Texture fondo;

	// Estilos para los botones
	public GUIStyle nivel_1 = null;
	public GUIStyle nivel_2 = null;
	public GUIStyle nivel_3 = null;
	public GUIStyle nivel_4 = null;
	public GUIStyle nivel_5 = null;

	// Variable del control de movimiento
	public Vector2 touchDelta;
	/// <summary>
	/// Index of the current panel, 0 to 4; only mover1 and mover2 change it, and only when they
	/// start a clip.
	/// </summary>
	int anim;

	// Funciones iniciales
	void Start ()
	{
		// Posiciones de los niveles segun la resolucion del dispositivo
		level_1 = new Rect (0, 0, Screen.width, Screen.height);
		// Panel k starts k screen widths to the right, so at start only level_1 lies on screen.
		level_2 = new Rect (Screen.width * 1, 0, Screen.width, Screen.height);
		level_3 = new Rect (Screen.width * 2, 0, Screen.width, Screen.height);
		level_4 = new Rect (Screen.width * 3, 0, Screen.width, Screen.height);
		level_5 = new Rect (Screen.width * 4, 0, Screen.width, Screen.height);
	}

	// Funciones actualizadas en cada cuadro
	void Update ()
	{
		// Obtenemos el Movimiento de la pantalla
		if (Input.touchCount > 0) 
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				touchDelta = Input.GetTouch (0).deltaPosition;
				// Returning here defers the move while the finger is still moving; the stored
				// delta is acted on in the first frame without a moved touch.
				return;
			}

		// Movimiento de las camaras segun el deltaPosition
		if (touchDelta.x < -1 && anim == 4) {
			// A left swipe on panel 4 has no further panel, so the delta is discarded.
			esperar ();
		} else if (touchDelta.x > 1 && anim == 0) {
			esperar ();
		} else if (touchDelta.x <= -1) {
			mover1 ();
		} else if (touchDelta.x >= 1) {		
			mover2 ();
		} 
				
	}

	// Funciones de dibujo
	void OnGUI ()
	{
		// Dibujamos el fondo
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fondo, ScaleMode.StretchToFill, true, 0);

		// Mundo 1 Camera 1
		GUI.BeginGroup (level_1);

		// The button is centred, then shifted left by Screen.width/27 using integer division; at
		// 1280x720 it is about 388x450 at x≈399 (640-194-47), y=135.
		if (GUI.Button (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), string.Empty, nivel_1)) {  
			Application.LoadLevel ("mundo1");
		}
		GUI.EndGroup ();

		// Mundo 2 Camera 2
		GUI.BeginGroup (level_2);

		// PlayerPrefs.GetInt returns 0 for a missing key, so a world stays locked until its flag
		// is saved as 1.
		if (PlayerPrefs.GetInt ("mundo2") == 1) {
			if (GUI.Button (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), string.Empty, nivel_2)) {  
				Application.LoadLevel ("mundo2");
			}	
		} else
			GUI.DrawTexture (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), imagen_block_world, ScaleMode.StretchToFill, true, 10);
	
		GUI.EndGroup ();

		// Mundo 3 Camera 3
		GUI.BeginGroup (level_3);
		
		if (PlayerPrefs.GetInt ("mundo3") == 1) {
			if (GUI.Button (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), string.Empty, nivel_3)) {  
				Application.LoadLevel ("mundo3");
			}	
		} else
			GUI.DrawTexture (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), imagen_block_world, ScaleMode.StretchToFill, true, 10);

		GUI.EndGroup ();

		// Mundo 4 Camera 4
		GUI.BeginGroup (level_4);
		
		if (PlayerPrefs.GetInt ("mundo4") == 1) {
			if (GUI.Button (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), string.Empty, nivel_4)) {  
			}	
		} else
			GUI.DrawTexture (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), imagen_block_world, ScaleMode.StretchToFill, true, 10);

		GUI.EndGroup ();

		// Mundo 5 Camera 5
		GUI.BeginGroup (level_5);
		
		if (PlayerPrefs.GetInt ("mundo5") == 1) {
			if (GUI.Button (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), string.Empty, nivel_5)) {  
			}	
		} else
			GUI.DrawTexture (new Rect ((Screen.width / 2 - (Screen.width / 3.3f) / 2)- Screen.width/27, Screen.height / 2 - (Screen.height / 1.6f) / 2, Screen.width / 3.3f, Screen.height / 1.6f), imagen_block_world, ScaleMode.StretchToFill, true, 10);
		 
		GUI.EndGroup ();
	}

	// Funcion para detener el movimiento
	public void esperar ()
	{
		// Clears only the x delta, consuming the swipe without moving.
		touchDelta.x = 0;
	}

	// Funcion para mover las cameras a la izquierda
	public void mover1 ()
	{
		// Each branch needs the current clip to be finished, plays the clip for the step from
		// panel anim to anim+1 and advances anim; at anim 4 no branch matches.
		if (anim == 0 && !animation.isPlaying) {
				animation.Stop ();
				touchDelta.x = 0;
				animation.Play ("animacion12");
				Debug.Log ("ok1");
				anim = 1;
				touchDelta.x = 0;
		} else if (anim == 1 && !animation.isPlaying) {
				animation.Stop ();
				touchDelta.x = 0;
				animation.Play ("animacion23");
				Debug.Log ("ok2");
				anim = 2;
				touchDelta.x = 0;
		} else if (anim == 2 && !animation.isPlaying) {
				animation.Stop ();
				touchDelta.x = 0;
				animation.Play ("animacion34");
				Debug.Log ("ok3");
				anim = 3;
				touchDelta.x = 0;
		} else if (anim == 3 && !animation.isPlaying) {
				animation.Stop ();
				touchDelta.x = 0;
				animation.Play ("animacion45");
				Debug.Log ("ok4");
				anim = 4;
				touchDelta.x = 0;
		} 
	}

	// Funcion para mover las cameras a la derecha
	public void mover2 ()
	{
		// Mirrors mover1, stepping from panel anim to anim-1; at anim 0 no branch matches.
		if (anim == 1 && !animation.isPlaying) {
			animation.Stop ();
			touchDelta.x = 0;
			animation.Play ("animacion21");
			Debug.Log ("ok1");
			anim = 0;
			touchDelta.x = 0;
		} else if (anim == 2 && !animation.isPlaying) {
			animation.Stop ();
			touchDelta.x = 0;
			animation.Play ("animacion32");
			Debug.Log ("ok2");
			anim = 1;
			touchDelta.x = 0;
		} else if (anim == 3 && !animation.isPlaying) {
			animation.Stop ();
			touchDelta.x = 0;
			animation.Play ("animacion43");
			Debug.Log ("ok3");
			anim = 2;
			touchDelta.x = 0;
		} else if (anim == 4 && !animation.isPlaying) {
			animation.Stop ();
			touchDelta.x = 0;
			animation.Play ("animacion54");
			Debug.Log ("ok3");
			anim = 3;
			touchDelta.x = 0;
		} 
	}
}
