/*
 * At start, shifts the object by a random offset on each axis, each drawn from its own pos1 to
 * pos2 range.
 */
using UnityEngine;

[System.Serializable]
public class posEscalaRandom : MonoBehaviour
{
    public float pos1X;
    public float pos2X = 1.0f;
    public float pos1Y;
    public float pos2Y = 1.0f;
    public float pos1Z;
    public float pos2Z = 1.0f;

    public virtual void Start()
    {
        transform.position += new Vector3(Random.Range(pos1X, pos2X), Random.Range(pos1Y, pos2Y), Random.Range(pos1Z, pos2Z));
    }
}
