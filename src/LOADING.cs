using UnityEngine;

/// <summary>
/// Loader scene that opens nivelACargar after a delay.
/// </summary>
public class LOADING : MonoBehaviour {

	public string nivelACargar = "";
	public float esperaCarga = 3;
	private float EsperaCarga;
	
	// Use this for initialization
	public virtual void Start () {
		EsperaCarga = Time.time + esperaCarga;
		Screen.sleepTimeout=0;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Waits for the delay, or for five or more fingers on the screen, and loads only once that
		// level is fully streamed.
		if(EsperaCarga < Time.time || Input.touchCount>4)
			if(Application.GetStreamProgressForLevel(nivelACargar)==1)
				Application.LoadLevel( nivelACargar );	
	}
}
