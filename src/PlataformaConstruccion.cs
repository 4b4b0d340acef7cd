using UnityEngine;

public class PlataformaConstruccion : MonoBehaviour
{
	GameObject baseTierra;
	
	// Use this for initialization
	void Start () {
		// A scene object named "plataformaBase" must exist, or this throws. It receives a random
		// yaw between 0 and 360 degrees.
		baseTierra = GameObject.Find("plataformaBase");
		float rTemp=Random.value*360;
		Vector3 v3Temp=baseTierra.transform.localEulerAngles;
		v3Temp.y=rTemp;
		baseTierra.transform.localEulerAngles=v3Temp;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
