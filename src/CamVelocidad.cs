using UnityEngine;

[System.Serializable]
public class CamVelocidad : MonoBehaviour {
public float disMaxY = 1 ;
public float disMaxX = 1 ;
public float velocidadMediaX = 0.01f ;
public float velocidadRapidaX = 0.1f ;
public float velocidadMediaY = 0.01f ;
public float velocidadRapidaY = 0.1f ;
public Transform player ;
public void Update () {
// Positive distance means the camera is ahead of the player.
var  distanciaX =  transform.position.x - player.position.x;
var  distanciaY =  transform.position.y - player.position.y;
print(distanciaX + "<" + disMaxX);
// Within disMaxX ahead, or anywhere behind, the fast speed moves it forward; unless past disMaxX
// behind, the medium speed moves it back, so far ahead it falls back toward the player.
if (distanciaX < disMaxX) {
var  pos =  transform.position ;
pos.x = transform.position.x + velocidadRapidaX * Time.deltaTime ;
transform.position = pos ;
print("rapid");
}
if (distanciaX > -disMaxX) {
var  pos =  transform.position ;
pos.x = transform.position.x - velocidadMediaX * Time.deltaTime ;
transform.position = pos ;
print("media");
}
// Vertical follow uses the fast speed both ways, up when not far above and down when not far
// below.
if (distanciaY < disMaxY) {
var  pos =  transform.position ;
pos.y = transform.position.y + velocidadRapidaY * Time.deltaTime ;
transform.position = pos ;
}
if (distanciaY > -disMaxY) {
var  pos =  transform.position ;
pos.y = transform.position.y - velocidadRapidaY * Time.deltaTime ;
transform.position = pos ;
}
}
}
