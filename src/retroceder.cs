/*
 * Draws a square button near the bottom-left corner that loads the scene named nivel when pressed.
 */
using UnityEngine;

[System.Serializable]
public class retroceder : MonoBehaviour
{
    public GUIStyle boton_retro;
    public string nivel;

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height - Screen.height / 5, Screen.width / 10, Screen.width / 10), string.Empty, boton_retro))
            Application.LoadLevel(nivel);
    }
}
