using UnityEngine;

public class PlataformaConstruccion : MonoBehaviour
{
	GameObject baseTierra;
	
	// Use this for initialization
	void Start () {
		// A scene object named "plataformaBase" must exist, or this throws. It receives a random
		// yaw between 0 and 360 degrees.
		baseTierra = GameObject.Find("plataformaBase");
		Vector3 angulos=baseTierra.transform.localEulerAngles;
		angulos.y=Random.value*360;
		baseTierra.transform.localEulerAngles=angulos;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
