/*
 * Crossfades this object's animation to CamaraEtapa1Intro when the stage starts.
 */
using UnityEngine;

[System.Serializable]
public class CamIntroEtapa1 : MonoBehaviour {
	public void Start () {
		animation.CrossFade("CamaraEtapa1Intro");
	}
	public float tiempoEspera1 = 0.04f;
}
