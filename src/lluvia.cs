/*
 * Plays a thunder sound and flashes the ambient light at intervals of tiempo plus up to
 * tiempoRandom random seconds. Update fades correccionColor toward 0.4 each frame and starts
 * Trueno, which acts only once the Tiempo deadline has passed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class lluvia : MonoBehaviour
{
    public float valMin;

    public float valMax;

    public float tiempo;

    public float tiempoRandom;

    private float Tiempo;

    public float correccionColor;

    public lluvia()
    {
        valMin = 1.3f;
        valMax = 2;
        tiempo = 1;
        tiempoRandom = 5;
        correccionColor = 1;
    }

    public virtual void Start()
    {
        Tiempo = Time.time + tiempo;
    }

    public virtual void Update()
    {
        if (correccionColor > 0.4f)
            correccionColor -= 0.05f;
        StartCoroutine(Trueno());
    }

    public virtual IEnumerator Trueno()
    {
        if (Tiempo < Time.time)
        {
            audio.pitch = (valMax - valMin) * UnityEngine.Random.value + valMin;
            audio.Play();
            correccionColor = 1;
            Tiempo = Time.time + tiempo + UnityEngine.Random.value * tiempoRandom;
            RenderSettings.ambientLight = new Color(correccionColor, correccionColor, correccionColor, 1);
            // Update keeps lowering correccionColor by 0.05 per frame during this wait, so the
            // assignment after it uses the faded value, which bottoms out near 0.4.
            yield return new WaitForSeconds(1);
            RenderSettings.ambientLight = new Color(correccionColor, correccionColor, correccionColor, 1);
        }
    }
}
