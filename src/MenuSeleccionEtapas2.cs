/*
 * Drives a seven-stop stage selector: a counter, ContEstado, from 0 to 6 is stepped by changes in
 * mov, touch swipes and the Back/Next buttons, then clamped and sent to the Animator as the
 * integer "estado". Update samples input at most once every tiempo seconds, while OnGUI only
 * raises button flags and shows a Play button whose scene name depends on ContEstado. The public
 * flag enMOvimiento, which this class only reads, greys out the arrow buttons and switches the
 * gears' Rotacion components on or off.
 */
using UnityEngine;

public class MenuSeleccionEtapas2 : MonoBehaviour
{
	//Variables para engranajes
	public bool EngranesActivos = false;
	public Animator anim;
	public Transform engrane1, engrane2, engrane3, engrane4, engrane5, engrane6, engrane7;
	public Transform engrane8, engrane9, engrane10, engrane11;

	// Variables de Mov
	public float mov;
	private float movActual;
	private float movAnterior;
	public float deltaMov;

	//Variables de estado
	public int ContEstado;

	public bool enMOvimiento;

	public float tiempo = 1.5f;
	/// <summary>
	/// Deadline, in scaled seconds since level load, for the next input sample; Awake sets it
	/// tiempo seconds ahead.
	/// </summary>
	public float Tiempo;

	public Rect rect;

	public  GUIStyle botonPlay;
	public  GUIStyle botonBack;
	public  GUIStyle botonNext;
	public  GUIStyle botonBackCerrado;
	public  GUIStyle botonNextCerrado;

	public bool botonIzq, botonDer;
	
	void OnGUI (){

		if (!enMOvimiento) {
			// Square button 0.2 of the screen width per side at 60% of the height; at 1280x720
			// that is 256x256 from y=432.
			if (GUI.Button (new Rect (0 * Screen.width, 0.6f* Screen.height, 0.2f * Screen.width, 0.2f*Screen.width), string.Empty, botonBack)) { 
				botonIzq = true;
			}
			if (GUI.Button (new Rect (0.8f * Screen.width, 0.6f* Screen.height, 0.2f * Screen.width, 0.2f*Screen.width), string.Empty, botonNext)) { 
				botonDer = true;
			}
		} else {

			// While moving, the closed-style buttons are drawn in the same spots but presses do
			// nothing.
			if (GUI.Button (new Rect (0 * Screen.width, 0.6f* Screen.height, 0.2f * Screen.width, 0.2f*Screen.width), string.Empty, botonBackCerrado)) { 
			} 
			if (GUI.Button (new Rect (0.8f * Screen.width, 0.6f* Screen.height, 0.2f * Screen.width, 0.2f*Screen.width), string.Empty, botonNextCerrado)) { 
			}
		}

	

		if(ContEstado==0) if (GUI.Button (new Rect (rect.x * Screen.width , rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height), string.Empty, botonPlay)) { 
			
			// Play stores the stage name for the loading scene, then loads LoadScreen only once it
			// is fully streamed; otherwise the click just sets the name.
			LOADSCREEN.cargarEtapa = "Zombies";

			if (Application.GetStreamProgressForLevel ("LoadScreen") == 1)
				Application.LoadLevel ("LoadScreen");

		}

		if(ContEstado==1) if (GUI.Button (new Rect (rect.x * Screen.width , rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height), string.Empty, botonPlay)) { 
			
			LOADSCREEN.cargarEtapa = "Etapa1-1";

			if (Application.GetStreamProgressForLevel ("LoadScreen") == 1)
				Application.LoadLevel ("LoadScreen");
			
		}

		if(ContEstado==2) if (GUI.Button (new Rect (rect.x * Screen.width , rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height), string.Empty, botonPlay)) { 
			
			LOADSCREEN.cargarEtapa = "EtapaBossIntro1";

			if (Application.GetStreamProgressForLevel ("LoadScreen") == 1)
				Application.LoadLevel ("LoadScreen");
		}

		if(ContEstado==3) if (GUI.Button (new Rect (rect.x * Screen.width , rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height), string.Empty, botonPlay)) { 
			LOADSCREEN.cargarEtapa = "Etapa1-2";
			
			if (Application.GetStreamProgressForLevel ("LoadScreen") == 1)
				Application.LoadLevel ("LoadScreen");			
		}
		if(ContEstado==4) if (GUI.Button (new Rect (rect.x * Screen.width , rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height), string.Empty, botonPlay)) { 
			LOADSCREEN.cargarEtapa = "EtapaBossIntro2";
			
			if (Application.GetStreamProgressForLevel ("LoadScreen") == 1)
				Application.LoadLevel ("LoadScreen");		
		}
		if(ContEstado==5) if (GUI.Button (new Rect (rect.x * Screen.width , rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height), string.Empty, botonPlay)) {
			LOADSCREEN.cargarEtapa = "Etapa1-3";
			
			if (Application.GetStreamProgressForLevel ("LoadScreen") == 1)
				Application.LoadLevel ("LoadScreen");			
		}		
		if(ContEstado==6) if (GUI.Button (new Rect (rect.x * Screen.width , rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height), string.Empty, botonPlay)) {
			LOADSCREEN.cargarEtapa = "EtapaBossIntro3";
			
			if (Application.GetStreamProgressForLevel ("LoadScreen") == 1)
				Application.LoadLevel ("LoadScreen");		
		}
		
		
	}
	
	// Use this for initialization
	void Awake (){
		Tiempo = tiempo + Time.timeSinceLevelLoad;
		
		anim.SetInteger ("estado", 1);
		// Resets the time scale to 1, since the sampling deadline and the gear spin both use
		// scaled time.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (Tiempo < Time.timeSinceLevelLoad) {

			Tiempo = tiempo + Time.timeSinceLevelLoad;
			// deltaMov is mov's change since the previous sample, so a falling mov moves the
			// selection forward and a rising one moves it back.
			movAnterior=movActual;
			movActual=mov;
			deltaMov=movActual-movAnterior;
			if(deltaMov < 0) ContEstado++;
			if(deltaMov > 0) ContEstado--;

			if (Input.touchCount > 0) 
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
					// The swipe counts only if the touch is moving on the exact sampling frame.
					if(Input.GetTouch (0).deltaPosition.x < 0) ContEstado++;
					if(Input.GetTouch (0).deltaPosition.x > 0) ContEstado--;
				}
			// Button presses made since the last sample collapse to one step each, and mov, swipe
			// and button steps add up, e.g. 5 +1 +1 +1 = 8, which the clamp below turns into 6.
			if(botonIzq){ContEstado--;botonIzq=false;}
			if(botonDer){ContEstado++;botonDer=false;}
		}
		
		
		// Clamping runs every frame after any sample, so the value sent to the Animator below
		// stays within 0 to 6.
		if(ContEstado<0) ContEstado=0;
		if(ContEstado>6) ContEstado=6;		
		
		anim.SetInteger ("estado", ContEstado);
		
		if (enMOvimiento) {
			EngranesActivos=true;
			
			// Every engrane must carry a Rotacion component; these enable or disable calls repeat
			// each frame.
			engrane1.GetComponent<Rotacion>().enabled = true;
			engrane2.GetComponent<Rotacion>().enabled = true;
			engrane3.GetComponent<Rotacion>().enabled = true;
			engrane4.GetComponent<Rotacion>().enabled = true;
			engrane5.GetComponent<Rotacion>().enabled = true;
			engrane6.GetComponent<Rotacion>().enabled = true;
			engrane7.GetComponent<Rotacion>().enabled = true;
			engrane8.GetComponent<Rotacion>().enabled = true;
			engrane9.GetComponent<Rotacion>().enabled = true;
			engrane10.GetComponent<Rotacion>().enabled = true;
			engrane11.GetComponent<Rotacion>().enabled = true;
			
		}
		
		if (!enMOvimiento) {
			EngranesActivos=false;
			
			engrane1.GetComponent<Rotacion>().enabled = false;
			engrane2.GetComponent<Rotacion>().enabled = false;
			engrane3.GetComponent<Rotacion>().enabled = false;
			engrane4.GetComponent<Rotacion>().enabled = false;
			engrane5.GetComponent<Rotacion>().enabled = false;
			engrane6.GetComponent<Rotacion>().enabled = false;
			engrane7.GetComponent<Rotacion>().enabled = false;
			engrane8.GetComponent<Rotacion>().enabled = false;
			engrane9.GetComponent<Rotacion>().enabled = false;
			engrane10.GetComponent<Rotacion>().enabled = false;
			engrane11.GetComponent<Rotacion>().enabled = false;
		}
	}
}
