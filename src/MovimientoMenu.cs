/*
 * Scrolls a stage-select strip on X by touch drag with decaying inertia and clamps it between
 * minPos and maxPos. Its X maps to a slot number, and slots 1 to 3 draw a play button that sets
 * the stage and opens the load screen.
 */
using UnityEngine;

[System.Serializable]
public class MovimientoMenu : MonoBehaviour {


public int minPos ;
public int maxPos = 260 ;
public GUIText guiNum;

public float velocidad ;
public float tiempo = 0.05f ;
public float Tiempo ;
public GUIStyle botonPlay ;
public Rect rect ;
public int posicion ;
public void OnGUI () {
if (posicion == 1) {
// rect holds screen fractions, scaled to pixels here so the button fits any resolution.
if (GUI. Button(new Rect(rect.x * Screen . width, rect.y * Screen . height, rect.width * Screen . width, rect.height * Screen . height), string.Empty, botonPlay)) {
LOADSCREEN.cargarEtapa = "Zombies" ;
// The load screen opens only once it is fully streamed; before that, a click just sets the stage.
if (Application . GetStreamProgressForLevel("LoadScreen") == 1) Application . LoadLevel("LoadScreen");
}
}
if (posicion == 2) {
if (GUI. Button(new Rect(rect.x * Screen . width, rect.y * Screen . height, rect.width * Screen . width, rect.height * Screen . height), string.Empty, botonPlay)) {
LOADSCREEN.cargarEtapa = "Etapa1-1" ;
if (Application . GetStreamProgressForLevel("LoadScreen") == 1) Application . LoadLevel("LoadScreen");
}
}
// The third stage's button needs cantCaminoRecorrido above 10000.
if ((posicion == 3 &&  PlayerPrefs . GetInt("cantCaminoRecorrido") > 10000)) {
guiNum.text = "10000 KMS";
if (GUI. Button(new Rect(rect.x * Screen . width, rect.y * Screen . height, rect.width * Screen . width, rect.height * Screen . height), string.Empty, botonPlay)) {
LOADSCREEN.cargarEtapa = "EtapaBossIntro1" ;
if (Application . GetStreamProgressForLevel("LoadScreen") == 1) Application . LoadLevel("LoadScreen");
}
}
}
public void cambiarNumero () {
// Each 10 units is one slot, so x 12 gives 2; at x 67 or beyond the last slot is kept.
if (transform.position.x < 7) posicion = 1 ; else if (transform.position.x < 17) posicion = 2 ; else if (transform.position.x < 27) posicion = 3 ; else if (transform.position.x < 37) posicion = 4 ; else if (transform.position.x < 47) posicion = 5 ; else if (transform.position.x < 57) posicion = 6 ; else if (transform.position.x < 67) posicion = 7 ;
}
public void Update () {
if (transform.position.x < minPos) {
var  posMinima =  transform.position ;
posMinima.x = minPos ;
transform.position = posMinima ;
}
if (transform.position.x > maxPos) {
var  posMaxima =  transform.position ;
posMaxima.x = maxPos ;
transform.position = posMaxima ;
}
// Speeds within one 0.01 step of zero snap to zero so the menu comes to rest.
if ((velocidad < 0.01f && velocidad > -0.01f))velocidad = 0 ;
cambiarNumero ();
// A drag sets the speed from finger movement: 50 pixels gives 2 units. The strip moves by it here
// and again below in the same frame.
if (Input . touchCount > 0) if (Input . GetTouch(0).phase == TouchPhase.Moved) {
velocidad = Input . GetTouch(0).deltaPosition.x * 0.04f ;
var  posToque =  transform.position ;
posToque.x = transform.position.x - velocidad ;
transform.position = posToque ;
}
var  posFinal =  transform.position ;
posFinal.x = transform.position.x - velocidad ;
transform.position = posFinal ;
// Every tiempo seconds the speed moves 0.01 toward zero; at 0.05 seconds that is 0.2 per second,
// so a speed of 2 stops in about 10 seconds.
if (Tiempo < Time . time) {
Tiempo = Time . time + tiempo ;
if (velocidad > 0) velocidad -= 0.01f ;
else if (velocidad < 0) velocidad += 0.01f ;
}
}
}
