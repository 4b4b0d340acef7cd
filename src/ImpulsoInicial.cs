/*
 * Runs an opening launch as a coroutine: a first push, a slowed pause without gravity, then a
 * second push. movimientoRunner.boostVelocidad is kept at twice each push's x, and this component
 * is removed at the end.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ImpulsoInicial : MonoBehaviour {
	
	public Vector3 fuerza1 = new Vector3(2,2,0);
	public Vector3 fuerza2 = new Vector3(3,3,0);
	public float tiempoVelLento = 0.5f;
	public float tiempoVel = 1;
	public float tiempoEspera1 = 0.5f;
	public float tiempoEspera2 = 1;
	
	public void Start () {
		StartCoroutine(animacion());
	}
	
	public IEnumerator animacion()
	{
		rigidbody.AddForce(fuerza1, ForceMode.VelocityChange);

		
		(this.GetComponent(typeof(movimientoRunner)) as movimientoRunner).boostVelocidad = fuerza1.x*2;
		yield return new WaitForSeconds (tiempoEspera1);
		rigidbody.useGravity = false;
		Time.timeScale = tiempoVelLento;
		// WaitForSeconds counts scaled time, so at the default 0.5 time scale this one-second wait
		// lasts two real seconds.
		yield return new WaitForSeconds (tiempoEspera2);
		rigidbody.useGravity = true;
		Time.timeScale = tiempoVel;
		rigidbody.AddForce(fuerza2, ForceMode.VelocityChange);



		(this.GetComponent(typeof(movimientoRunner)) as movimientoRunner).boostVelocidad = fuerza2.x*2;
		Destroy((this.gameObject.GetComponent(typeof(ImpulsoInicial)) as ImpulsoInicial));
	}
}
