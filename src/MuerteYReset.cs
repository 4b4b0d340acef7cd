using UnityEngine;

public class MuerteYReset : MonoBehaviour
{
	public float tiempo = 10;
	float Tiempo;
	
	// Use this for initialization
	void Start () {		
		// Every time this object starts, it counts one death and adds the distance travelled to
		// the saved totals.
		PlayerPrefs.SetInt ("CantMuertes", PlayerPrefs.GetInt("CantMuertes")+1);
		PlayerPrefs.SetInt ("cantCaminoRecorrido", PlayerPrefs.GetInt("cantCaminoRecorrido")+CORE.caminoRecorrido);
		CORE.vida=0;
		Tiempo = tiempo + Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// After tiempo seconds (10 by default), the current scene reloads.
		if (Tiempo < Time.time)
			Application.LoadLevel (Application.loadedLevel);
		
	}
}
