/*
 * Waits three seconds after start. Then, only if three stage levels are fully streamed, it opens a
 * web page and sends the player through the load screen to stage selection.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SplashInicioMenu : MonoBehaviour {
public Camera camaraMenu ;
 public Transform escena;
public Transform gui ;
public void Start () {
StartCoroutine(intro());
}
public IEnumerator intro () {
yield return new WaitForSeconds(3);
// If any of the three is not fully streamed, nothing more happens.
if ((Application . GetStreamProgressForLevel("Etapa1-1") == 1 && Application . GetStreamProgressForLevel("Etapa1-2") == 1 && Application . GetStreamProgressForLevel("Etapa1-3") == 1)) {
Application . OpenURL("https://www.youtube.com/watch?v=exampleVid1");
LOADSCREEN.cargarEtapa = "MenuSeleccion Etapas";
if (Application . GetStreamProgressForLevel("LoadScreen") == 1) Application . LoadLevel("LoadScreen");
}
}
}
