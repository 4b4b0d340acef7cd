/*
 * Shows a full-screen loading image for the level named in the static cargarEtapa and switches to
 * that level once its stream progress reaches 1. The three boss levels get their own image and any
 * other name gets one of six at random. OnGUI redraws the chosen texture every frame, and Update
 * polls the stream progress every frame.
 */
using UnityEngine;

public class LOADSCREEN : MonoBehaviour {
	public static string cargarEtapa = "";
	public Texture screenCarga1;
	public Texture screenCarga2;
	public Texture screenCarga3;
	public Texture screenCarga4;
	public Texture screenCarga5;
	public Texture screenCarga6;
	public Texture boss1;
	public Texture boss2;
	public Texture boss3;
	public Texture texturaPrincipal;
	public GUIStyle imagen;
	
	// Use this for initialization
	public virtual void Start () {
	
		if(cargarEtapa=="EtapaBoss1")
			texturaPrincipal = boss1;
		else if(cargarEtapa=="EtapaBoss2")
			texturaPrincipal = boss2;
		else if(cargarEtapa=="EtapaBoss3")
			texturaPrincipal = boss3;
		else{
			// Random.Range with int arguments excludes the upper bound, so (1,7) yields 1 through
			// 6, one for each case below.
			int numeroScreenCarga = Random.Range(1,7);
			switch(numeroScreenCarga){
				case 1: texturaPrincipal = screenCarga1;break;
				case 2: texturaPrincipal = screenCarga2;break;
				case 3: texturaPrincipal = screenCarga3;break;
				case 4: texturaPrincipal = screenCarga4;break;
				case 5: texturaPrincipal = screenCarga5;break;
				case 6: texturaPrincipal = screenCarga6;break;
			}		
		}
	}
	
	public virtual void OnGUI () {
		
		imagen.normal.background = (Texture2D) texturaPrincipal;
		GUI.Label (new Rect (0,0,Screen.width,Screen.height)," ", imagen);		
	}
	public virtual void Update () {
		if (Application.GetStreamProgressForLevel (cargarEtapa) == 1)
			Application.LoadLevel (cargarEtapa);
	}
}
