/*
 * Replaces itself with one randomly chosen prefab from Cerebros at the same position and rotation,
 * so the array must not be empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class spawnerCerebros : MonoBehaviour
{
    public Transform[] Cerebros;

    public virtual void Start()
    {
        var ran = UnityEngine.Random.Range(0, Cerebros.Length);
        Instantiate(Cerebros[ran], transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
