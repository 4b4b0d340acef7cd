/*
 * Moves a background layer along x in proportion to the player: with the player at x 500 and the
 * defaults, the layer sits at 1.5.
 */
using UnityEngine;

[System.Serializable]
public class posicionCapaFondo : MonoBehaviour
{
    public Transform player;
    public float indiceCambio = 0.001f;
    public float posOffSet = 1.0f;

    public virtual void Update()
    {
        var posicion = transform.position;
        posicion.x = player.position.x * indiceCambio + posOffSet;
        transform.position = posicion;
        print(player.position);
    }
}
