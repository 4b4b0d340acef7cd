/*
 * Moves a foreground plane against the camera on X each frame, and holds both of them inside an X
 * range.
 */
using UnityEngine;

[System.Serializable]
public class ControlPlanosCamara : MonoBehaviour {
public float velocidadPrimerPlano  = 1.1f ;
public float velocidadPrimerPlanoEnY  = 1.001f ;
public Transform camara ;
public Transform PrimerPlano ;
public float PosYBasePP ;
public Vector2 restriccionMax  = new Vector2(300, 1.3f)  ;
public Vector2 restriccionMin  = new Vector2(-120, 0)  ;
public void Update () {
// Past either X limit, the plane and the camera are both pinned to that limit, so the camera stops
// too.
if (restriccionMin.x > PrimerPlano.position.x){
var  posPlano =  PrimerPlano.position ;
posPlano.x = restriccionMin.x ;
PrimerPlano.position = posPlano ;
var  posCamara =  camara.position ;
posCamara.x = restriccionMin.x ;
camara.position = posCamara ;
}else if (restriccionMax.x < PrimerPlano.position.x){
var  posPlano =  PrimerPlano.position ;
posPlano.x = restriccionMax.x ;
PrimerPlano.position = posPlano ;
var  posCamara =  camara.position ;
posCamara.x = restriccionMax.x ;
camara.position = posCamara ;
}else{
var  posPlano =  PrimerPlano.position ;
// Inside the range the plane follows the camera, mirrored and scaled: a camera at x 10 with speed
// 1.1 puts the plane at -11.
posPlano.x = camara.position.x * -velocidadPrimerPlano ;
PrimerPlano.position = posPlano ;
}
}
}
