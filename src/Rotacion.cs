/*
 * Spins its transform each frame by velX, velY, velZ degrees per second about its local axes.
 */
using UnityEngine;

public class Rotacion : MonoBehaviour
{
	
	public float velX;
	public float velY;
	public float velZ;
	
	void Update () {
		transform.Rotate(new Vector3(velX, velY, velZ) * Time.deltaTime);
	}
}
