/*
 * Drifts an object up and sideways every frame, each axis moved by its fixed step plus a random
 * amount times the frame time.
 */
using UnityEngine;

[System.Serializable]
public class palomaIA : MonoBehaviour
{
    public float velocidad = 0.5f;
    public float velX = 0.5f;

    public virtual void Start()
    {
        var rand = Random.value * 6;
        // About half of these objects start out moving left.
        if (rand < 3)
            velX *= -1;
    }

    public virtual void Update()
    {
        var randMin = Random.value;
        var posicionY = transform.position;
        posicionY.y = transform.position.y + (velocidad + randMin * Time.deltaTime);
        transform.position = posicionY;
        var posicionX = transform.position;
        posicionX.x = transform.position.x + (velX + randMin * Time.deltaTime);
        transform.position = posicionX;
    }
}
