using UnityEngine;

[System.Serializable]
public class buscarMedidorDestruccion : MonoBehaviour {
private Transform objetivo ;
private Transform puntaje ;
public int vel  = 5 ;
public void Start () {
// Needs objects named Player and puntaje in the scene at start.
objetivo = GameObject.Find("Player").transform;
puntaje = GameObject.Find("puntaje").transform;
}
public void Update () {
// A boost replaces the player with a new object named Player; it is found again.
if (objetivo == null) objetivo = GameObject.Find("Player").transform;
// Each frame it closes part of the gap to the player, so it eases in.
transform.position = Vector3.Lerp(transform.position, objetivo.position, vel * Time.deltaTime);
}
public void OnTriggerEnter (Collider c) {
if (c.tag == "Player"){
c.audio.Play();
objetivo.localScale = new Vector3(0.4f, 0.4f, 0.4f);
// Score text must hold an integer or parsing fails.
puntaje.guiText.text = (int.Parse(puntaje.guiText.text) + 1).ToString();
Destroy(gameObject);
}
}
}
