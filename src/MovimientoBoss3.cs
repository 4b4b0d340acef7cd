/*
 * Moves a player-driven body in physics steps and caps its upward speed at 20. A jump is requested
 * by any touch or a positive Vertical axis, and it is applied only while enSuelo holds; the
 * collision callbacks set that flag on Suelo contact and clear it on exit. Sideways speed along z
 * comes from the Horizontal axis or from the accelerometer, and the body is also rolled to match
 * that input. All callbacks are virtual, so a subclass can replace any step.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MovimientoBoss3 : MonoBehaviour
{
    public bool muerto;
    public Transform CuerpoMuerto;
    [NonSerialized]
    public static bool salto;
    public bool teclado;
    public float velocidad = 100.0f;
    public float velocidadSaltox = 200.0f;
    public float velocidadSaltoy = 200.0f;
    public Transform camara;
    public Transform particulaSalto;
    public float valMinSonido = 1.0f;
    public float valMaxSonido = 2.0f;
    public AudioClip audioTaunt1;
    public AudioClip audioTaunt2;
    public AudioClip audioTaunt3;
    public AudioClip audioTaunt4;
    public AudioClip audioTaunt5;
    public AudioClip audioTaunt6;
    private bool enSuelo;
    public Transform cabeza;

    public virtual void FixedUpdate()
    {
        if (transform.rigidbody.velocity.y > 20)
        {
            var velocidadLimitada = transform.rigidbody.velocity;
            velocidadLimitada.y = 20;
            transform.rigidbody.velocity = velocidadLimitada;
        }
        if (muerto)
        {
            Instantiate(CuerpoMuerto, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if (Input.touchCount > 0 || Input.GetAxis("Vertical") > 0)
            salto = true;
        else
            salto = false;
        if (enSuelo == true)
            if (salto == true)
            {
                rigidbody.AddForce(new Vector3(0, velocidadSaltoy, 0));
                var newJump = (Transform) Instantiate(particulaSalto, transform.position, Quaternion.identity);
                newJump.parent = transform;
                PlaySoundTaunt();
            }
        if (teclado)
        {
            var nuevaVelocidad = rigidbody.velocity;
            nuevaVelocidad.z = Input.GetAxis("Horizontal") * velocidad;
            rigidbody.velocity = nuevaVelocidad;
            var nuevaRotacion = rigidbody.rotation;
            var angulos = nuevaRotacion.eulerAngles;
            // Adds Horizontal times 10 degrees to the x angle on each physics step, so a
            // full-right axis of 1 turns the body 10 degrees per step.
            angulos.x = rigidbody.rotation.eulerAngles.x + Input.GetAxis("Horizontal") * 10;
            nuevaRotacion.eulerAngles = angulos;
            rigidbody.rotation = nuevaRotacion;
            // This second roll around z is scaled by Time.deltaTime, so with a 0.02 s step a full
            // axis adds only 0.2 degrees.
            transform.Rotate(new Vector3(0, 0, Input.GetAxis("Horizontal") * 10) * Time.deltaTime);
        }
        else
        {
            var nuevaVelocidad = rigidbody.velocity;
            nuevaVelocidad.z = Input.acceleration.x * velocidad;
            rigidbody.velocity = nuevaVelocidad;
            transform.Rotate(new Vector3(0, 0, Input.acceleration.x * 10) * Time.deltaTime);
        }
    }

    public virtual void OnCollisionStay(Collision c)
    {
        cabeza.animation.CrossFade("idle");
        if (c.gameObject.tag == "Suelo")
            enSuelo = true;
    }

    public virtual void OnCollisionExit(Collision c)
    {
        // Clearing salto here stops the jump force until FixedUpdate reads the input again.
        salto = false;
        if (c.gameObject.tag == "Suelo")
            enSuelo = false;
        cabeza.animation.CrossFade("jump");
    }

    public virtual void PlaySoundTaunt()
    {
        // The cast truncates: 0.55 times 6 is 3.3, which becomes 3 and picks audioTaunt3, while a
        // result of 0 reaches the default and picks audioTaunt6.
        var randSound = (int)(UnityEngine.Random.value * 6);
        switch (randSound)
        {
            case 1:
                audio.clip = audioTaunt1;
                break;
            case 2:
                audio.clip = audioTaunt2;
                break;
            case 3:
                audio.clip = audioTaunt3;
                break;
            case 4:
                audio.clip = audioTaunt4;
                break;
            case 5:
                audio.clip = audioTaunt5;
                break;
            default:
                audio.clip = audioTaunt6;
                break;
        }
        audio.pitch = (valMaxSonido - valMinSonido) * UnityEngine.Random.value + valMinSonido;
        audio.Play();
    }
}
