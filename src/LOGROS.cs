/*
 * Tracks achievement progress stored in PlayerPrefs and shows newly unlocked achievements one at a
 * time. Start counts this start as one more play. After that, once every tiempo seconds, Update
 * runs verificamosLogro, which compares stored counters with fixed milestones and queues the ID of
 * each one newly met. It then calls Eliminar, which pops the oldest queued ID into the static
 * LogroDesbloqueado.IDLogro and spawns logroGUI. Each milestone sets its own PlayerPrefs flag when
 * it is queued, so it is not queued again while that flag stays set.
 */
using UnityEngine;

public class LOGROS : MonoBehaviour {

	/// <summary>
	/// Fixed array of 40, one slot per achievement, used as a first-in first-out queue. puntFinal
	/// is both the count and the next free slot.
	/// </summary>
	public int[] colaLogros;
	public float tiempo = 1;
	private float Tiempo;
	private int puntFinal=0;
	public Transform logroGUI;
	// Use this for initialization
	public virtual void Start () {
		// This runs once per start of the component, so the play count grows each time the scene
		// holding it loads and then stays fixed for the session, which lets the == checks in
		// verificamosLogro match on every check.
		PlayerPrefs.SetInt("cantidadVecesJugadas",PlayerPrefs.GetInt("cantidadVecesJugadas")+1);
		
		print("cantidad veces jugadas: "+PlayerPrefs.GetInt("cantidadVecesJugadas"));
		// Time is measured from level load to match the Update test, so the first check comes
		// tiempo seconds after load.
		Tiempo = tiempo+Time.timeSinceLevelLoad;
		colaLogros = new int[40]; 
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Checking and then popping in the same tick shows a newly met achievement at once, and
		// others met together follow one per interval; for example, three queued at t=5 with
		// tiempo 1 appear at about t=5, 6 and 7.
		if(Tiempo < Time.timeSinceLevelLoad){
			verificamosLogro();
			Tiempo = tiempo+Time.timeSinceLevelLoad;
			Eliminar();
		}
	}
	/// <summary>
	/// Precondition: fewer than 40 entries are queued, because puntFinal indexes the array
	/// directly.
	/// </summary>
	public virtual void Insertar(int logro){
		colaLogros[puntFinal] = logro;
	
		puntFinal=puntFinal+1;
	}
	
	public virtual void Eliminar(){
		// Only a non-empty queue spawns the popup. IDLogro is set after Instantiate, and Unity
		// runs a new object's Start later rather than inside Instantiate, so a Start on the
		// spawned object sees this ID.
		if(puntFinal > 0){
			Instantiate(logroGUI, new Vector3(0,0,0), transform.rotation);
		
			LogroDesbloqueado.IDLogro = colaLogros[0];
			// Shifts every entry one slot left and zeroes the slot it vacates; for example,
			// [9,12,0] with puntFinal 2 becomes [12,0,0] with puntFinal 1.
			for( int i = 0;i < puntFinal-1;i=i+1){
				colaLogros[i] = colaLogros[i+1];
				colaLogros[i+1] = 0;
			}
		}
	
		// The decrement also runs on an empty queue, so the clamp keeps puntFinal at 0 instead of
		// -1.
		puntFinal=puntFinal-1;
		if(puntFinal<0) puntFinal = 0;
	}
	

	
	/// <summary>
	/// Milestones are checked in a fixed order, so IDs met in the same check are queued, and
	/// therefore shown, in ascending ID order.
	/// </summary>
	public virtual void verificamosLogro(){
		//cantidad veces jugadas
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 1 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado",1);
			Insertar( 1 );
		}
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 3 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado3") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado3",1);
			Insertar( 2 );
		}
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 6 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado6") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado6",1);
			Insertar( 3 );
		}
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 15 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado15") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado15",1);
			Insertar( 4 );
		}
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 20 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado20") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado20",1);
			Insertar( 5 );
		}
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 50 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado50") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado50",1);
			Insertar( 6 );
		}
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 100 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado100") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado100",1);
			Insertar( 7 );
		}
		if(PlayerPrefs.GetInt("cantidadVecesJugadas") == 200 && PlayerPrefs.GetInt("cantidadVecesJugadasLogrado200") != 1){
			PlayerPrefs.SetInt("cantidadVecesJugadasLogrado200",1);
			Insertar( 8 );
		}
		
		//especiales
		if(PlayerPrefs.GetInt("primeraVezIman") == 1){
			PlayerPrefs.SetInt("primeraVezIman",2);
			Insertar( 9 );
		}		
		if(PlayerPrefs.GetInt("primeraVezFuego") == 1){
			PlayerPrefs.SetInt("primeraVezFuego",2);
			Insertar( 10 );
		}
		if(PlayerPrefs.GetInt("primeraVezFantasma") == 1){
			PlayerPrefs.SetInt("primeraVezFantasma",2);
			Insertar( 11 );
		}
		if(PlayerPrefs.GetInt("primeraVezGigante") == 1){
			PlayerPrefs.SetInt("primeraVezGigante",2);
			Insertar( 12 );
		}
		
		//cantidad de veces muerto
		if(PlayerPrefs.GetInt("CantMuertes") == 5 && PlayerPrefs.GetInt("CantMuertes5") != 1){
			PlayerPrefs.SetInt("CantMuertes5",1);
			Insertar( 13 );
		}
		if(PlayerPrefs.GetInt("CantMuertes") == 10 && PlayerPrefs.GetInt("CantMuertes10") != 1){
			PlayerPrefs.SetInt("CantMuertes10",1);
			Insertar( 14 );
		}
		if(PlayerPrefs.GetInt("CantMuertes") == 20 && PlayerPrefs.GetInt("CantMuertes20") != 1){
			PlayerPrefs.SetInt("CantMuertes20",1);
			Insertar( 15 );
		}
		if(PlayerPrefs.GetInt("CantMuertes") == 50 && PlayerPrefs.GetInt("CantMuertes50") != 1){
			PlayerPrefs.SetInt("CantMuertes50",1);
			Insertar( 16 );
		}
		
		//salto nagtivo maximo
		if(PlayerPrefs.GetInt("saltoMaximo") == 5 && PlayerPrefs.GetInt("saltoMaximo5") != 1){
			PlayerPrefs.SetInt("saltoMaximo5",1);
			Insertar( 17 );
		}
		if(PlayerPrefs.GetInt("saltoMaximo") == 7 && PlayerPrefs.GetInt("saltoMaximo7") != 1){
			PlayerPrefs.SetInt("saltoMaximo7",1);
			Insertar( 18 );
		}
		if(PlayerPrefs.GetInt("saltoMaximo") == 10 && PlayerPrefs.GetInt("saltoMaximo10") != 1){
			PlayerPrefs.SetInt("saltoMaximo10",1);
			Insertar( 19 );
		}
		
		
		//personas matadas
		if(PlayerPrefs.GetInt("cantHumanosMuertos") == 1 && PlayerPrefs.GetInt("cantHumanosMuertos1") != 1){
			PlayerPrefs.SetInt("cantHumanosMuertos1",1);
			Insertar( 20 );
		}
		if(PlayerPrefs.GetInt("cantHumanosMuertos") == 5 && PlayerPrefs.GetInt("cantHumanosMuertos5") != 1){
			PlayerPrefs.SetInt("cantHumanosMuertos5",1);
			Insertar( 21 );
		}
		if(PlayerPrefs.GetInt("cantHumanosMuertos") == 10 && PlayerPrefs.GetInt("cantHumanosMuertos10") != 1){
			PlayerPrefs.SetInt("cantHumanosMuertos10",1);
			Insertar( 22 );
		}
		if(PlayerPrefs.GetInt("cantHumanosMuertos") == 20 && PlayerPrefs.GetInt("cantHumanosMuertos20") != 1){
			PlayerPrefs.SetInt("cantHumanosMuertos20",1);
			Insertar( 23 );
		}
		if(PlayerPrefs.GetInt("cantHumanosMuertos") == 50 && PlayerPrefs.GetInt("cantHumanosMuertos50") != 1){
			PlayerPrefs.SetInt("cantHumanosMuertos50",1);
			Insertar( 24 );
		}
		if(PlayerPrefs.GetInt("cantHumanosMuertos") == 100 && PlayerPrefs.GetInt("cantHumanosMuertos100") != 1){
			PlayerPrefs.SetInt("cantHumanosMuertos100",1);
			Insertar( 25 );
		}
		
		//Bosses
		if(PlayerPrefs.GetInt("boss1")==1){
			Insertar( 26 );
			PlayerPrefs.SetInt("boss1",PlayerPrefs.GetInt("boss1")+1);	
		}
		if(PlayerPrefs.GetInt("boss2")==1){
			Insertar( 27 );
			PlayerPrefs.SetInt("boss2",PlayerPrefs.GetInt("boss2")+1);	
		}
		if(PlayerPrefs.GetInt("boss3")==1){
			Insertar( 28 );
			PlayerPrefs.SetInt("boss3",PlayerPrefs.GetInt("boss3")+1);	
		}
		
		//CANTIDAD DE CEREBROS
		if(PlayerPrefs.GetInt("cantCerebros") == 100 && PlayerPrefs.GetInt("cantCerebros100") != 1){
			PlayerPrefs.SetInt("cantCerebros100",1);
			Insertar( 29 );
		}
		if(PlayerPrefs.GetInt("cantCerebros") == 1000 && PlayerPrefs.GetInt("cantCerebros1000") != 1){
			PlayerPrefs.SetInt("cantCerebros1000",1);
			Insertar( 30 );
		}
		if(PlayerPrefs.GetInt("cantCerebros") == 2000 && PlayerPrefs.GetInt("cantCerebros2000") != 1){
			PlayerPrefs.SetInt("cantCerebros2000",1);
			Insertar( 31 );
		}
		if(PlayerPrefs.GetInt("cantCerebros") == 3000 && PlayerPrefs.GetInt("cantCerebros3000") != 1){
			PlayerPrefs.SetInt("cantCerebros3000",1);
			Insertar( 32 );
		}
		
		//CANTIDAD DE CAMINO RECORRIDO
		if(PlayerPrefs.GetInt("cantCaminoRecorrido") > 1000 && PlayerPrefs.GetInt("cantCaminoRecorrido1000") != 1){
			PlayerPrefs.SetInt("cantCaminoRecorrido1000",1);
			Insertar( 33 );
		}
		if(PlayerPrefs.GetInt("cantCaminoRecorrido") > 10000 && PlayerPrefs.GetInt("cantCerebros10000") != 1){
			PlayerPrefs.SetInt("cantCerebros10000",1);
			Insertar( 34 );
		}
		if(PlayerPrefs.GetInt("cantCaminoRecorrido") > 50000 && PlayerPrefs.GetInt("cantCerebros50000") != 1){
			PlayerPrefs.SetInt("cantCerebros50000",1);
			Insertar( 35 );
		}
		if(PlayerPrefs.GetInt("cantCaminoRecorrido") > 100000 && PlayerPrefs.GetInt("cantCerebros100000") != 1){
			PlayerPrefs.SetInt("cantCerebros100000",1);
			Insertar( 36 );
		}
		if(PlayerPrefs.GetInt("cantCaminoRecorrido") > 500000 && PlayerPrefs.GetInt("cantCerebros500000") != 1){
			PlayerPrefs.SetInt("cantCerebros500000",1);
			Insertar( 37 );
		}
		
		//CANTIDAD DE VECES MUTADO
		if(PlayerPrefs.GetInt("cantUsosBoost") == 10 && PlayerPrefs.GetInt("cantUsosBoost10") != 1){
			PlayerPrefs.SetInt("cantUsosBoost10",1);
			Insertar( 38 );
		}
		if(PlayerPrefs.GetInt("cantUsosBoost") == 50 && PlayerPrefs.GetInt("cantUsosBoost50") != 1){
			PlayerPrefs.SetInt("cantUsosBoost50",1);
			Insertar( 39 );
		}
		if(PlayerPrefs.GetInt("cantUsosBoost") == 100 && PlayerPrefs.GetInt("cantUsosBoost100") != 1){
			PlayerPrefs.SetInt("cantUsosBoost100",1);
			Insertar( 40 );
		}
	}
	}	
