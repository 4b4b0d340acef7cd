/*
 * Menu component whose per-frame update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class mainMenuGUI : MonoBehaviour {
public void Update () {
}
}
