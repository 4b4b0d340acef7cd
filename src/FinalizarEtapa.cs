/*
 * Shows the finish panel once OnTriggerEnter sets GUIFINAL. Its buttons either reload the current
 * scene, or set LOADSCREEN.cargarEtapa to mundo1 or to nivelSiguiente and open the load screen.
 */
using UnityEngine;

[System.Serializable]
public class FinalizarEtapa : MonoBehaviour {
	public string PlayerPrefsNivelSiguiente = "";
	public string nivelSiguiente = "";
	public Transform quienTieneSonidoGanador1;
	public bool GUIFINAL  = false;
	public Camera MainCamara;
	public Camera CamaraFinal;
	public Transform Zombie;
	public GUIStyle boton_mismo_nivel;
	public GUIStyle boton_menu;
	public GUIStyle boton_avanzar;
	public Texture Trophy;
	public GUIStyle fondo_finish_level;
	public float @const = 5;
	public void Start () {
	
	}
	/// <summary>
	/// The player reaching the end unlocks the next stage, switches to the final camera, plays the
	/// winning sound and shows the panel.
	/// </summary>
	public void OnTriggerEnter (Collider c) {
		if(c.tag == "Player"){
			// The unlock is stored as the int 1 under the key held in PlayerPrefsNivelSiguiente, a
			// field separate from the scene name in nivelSiguiente.
			PlayerPrefs.SetInt(PlayerPrefsNivelSiguiente, 1);
			MainCamara.enabled = false;
			CamaraFinal.enabled = true;
			quienTieneSonidoGanador1.audio.Play();
			GUIFINAL = true;
		}
	}
	public void OnGUI()
	{
		if(GUIFINAL){
			
			// Screen sizes are ints, so the group's left edge is width/3 minus half of it by
			// integer division; at 1200 by 800 it spans x 200 to 600 and y about 133 to 667, and
			// the controls below are placed relative to it.
			GUI.BeginGroup(new Rect((Screen.width/3)-(Screen.width/3)/2,Screen.height/2-(Screen.height/1.5f)/2,(Screen.width/3), (Screen.height/1.5f)));
			GUI.Box (new Rect ((Screen.width/153.93f),(Screen.height/18.5f),(Screen.width/3.28f),(Screen.height/2.36f)), "",fondo_finish_level);
			GUI.DrawTexture(new Rect ((Screen.width/3)-(Screen.width/3)/2-(Screen.width/5)/2,Screen.height/2-(Screen.height/1.2f)/2,(Screen.width/5),(Screen.height/3.5f)), Trophy, ScaleMode.StretchToFill, true, 10f);
			// The three buttons are squares of side width/8.52, about 141 px at 1200 wide, sharing
			// the row at a third of the screen height.
			if(GUI.Button(new Rect ( ((Screen.width/3)-(Screen.width/3)/2)-(Screen.width/6.25f)+(Screen.width/200), (Screen.height/3) ,  Screen.width/8.52f ,  Screen.width/8.52f ),
				" ",boton_mismo_nivel )){
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect ( ((Screen.width/3) - (Screen.width/3)/2 )-(Screen.width/18)+(Screen.width/200), (Screen.height/3) ,  Screen.width/8.52f  ,  Screen.width/8.52f ),
				" ",boton_menu )){
				LOADSCREEN.cargarEtapa = "mundo1";
				// The load screen opens only once its scene is fully streamed; otherwise the click
				// just records the target.
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
					Application.LoadLevel("LoadScreen");
			}
			if(GUI.Button(new Rect ( ((Screen.width/3) - (Screen.width/3)/2 )+(Screen.width/19)+(Screen.width/200), (Screen.height/3) ,  Screen.width/8.52f ,  Screen.width/8.52f ),
				" ",boton_avanzar )){
				LOADSCREEN.cargarEtapa = nivelSiguiente;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
					Application.LoadLevel("LoadScreen");
			}
			
			GUI.EndGroup();
		}
	}
}
