/*
 * Controls the player runner. Update sets horizontal speed from a base value, a decaying boost and
 * device tilt, and turns tap, Up arrow or Fire1 input into jumps through salto; ground contact in
 * OnCollisionStay resets the jump count. FixedUpdate spins the body, handles death by spawning a
 * corpse and doors, and zooms the camera depending on ground contact. The BOOST string selects a
 * mode, and each mode other than "normal" expires tiempoGigante seconds after Start by spawning
 * zombieChico as a "normal" player and destroying this one. The static CORE fields vida, vidaMin
 * and enSuelo carry shared state.
 */
using System;
using UnityEngine;

[Serializable]
public class movimientoRunner : MonoBehaviour
{
    public bool muerto;

    public Transform CuerpoMuerto;

    public Transform puertas;

    public Vector3 puertasPos;

    public bool teclado;

    public float boostVelocidad;

    public float boostVelCambio;

    /// <summary>
    /// tiempoBoost is the interval between boost decay steps, and TiempoBoost holds the next due
    /// time in Time.timeSinceLevelLoad.
    /// </summary>
    public float tiempoBoost;

    public float TiempoBoost;

    public float velocidad;

    public float velocidadSaltox;

    public float velocidadSaltoy;

    public Transform camara;

    public Transform particulaSalto;

    public float posx;

    public float posy;

    public float posz;

    public float camMinZoom;

    public float camMaxZoom;

    public float velCam;

    public float velMovCam;

    public float valMinSonido;

    public float valMaxSonido;

    public AudioClip audioTaunt1;

    public AudioClip audioTaunt2;

    public AudioClip audioTaunt3;

    public AudioClip audioTaunt4;

    public AudioClip audioTaunt5;

    public AudioClip audioTaunt6;

    public Transform cabeza;

    private bool enSuelo;

    /// <summary>
    /// Counts jump presses since the last ground contact; salto reads it to decide whether a jump
    /// is allowed.
    /// </summary>
    public int cantSaltos;

    /// <summary>
    /// This mode string is compared literally against "normal", "Gigante", "Iman", "fuego" and
    /// "fantasma".
    /// </summary>
    public string BOOST;

    public Transform zombieChico;

    public float tiempoGigante;

    private float TiempoGigante;

    public movimientoRunner()
    {
        boostVelCambio = 0.1f;
        tiempoBoost = 0.1f;
        TiempoBoost = 0.1f;
        velocidad = 6;
        velocidadSaltox = 200;
        velocidadSaltoy = 200;
        posx = -1;
        posy = 1;
        posz = 1;
        camMinZoom = 0.8f;
        camMaxZoom = 1;
        velCam = 0.6f;
        velMovCam = 0.6f;
        valMinSonido = 1;
        valMaxSonido = 2;
        BOOST = "normal";
        tiempoGigante = 5;
    }

    public virtual void Start()
    {
        // Both deadlines are counted from this object's Start, so a replacement spawned when a
        // mode expires gets fresh timers.
        TiempoBoost = tiempoBoost + Time.timeSinceLevelLoad;
        camara = GameObject.Find("Main Camera").transform;
        TiempoGigante = Time.timeSinceLevelLoad + tiempoGigante;
        // Fantasma mode floats without gravity, and every other mode falls normally.
        if (BOOST == "fantasma")
            rigidbody.useGravity = false;
        else
            rigidbody.useGravity = true;
    }

    public virtual void FixedUpdate()
    {
        if (BOOST == "fantasma")
            rigidbody.useGravity = false;
        transform.Rotate(new Vector3(0, 0, -100) * Time.deltaTime);
        // Death triggers when CORE.vida drops below CORE.vidaMin or when five fingers touch the
        // screen at once.
        if (CORE.vidaMin > CORE.vida || Input.touchCount == 5)
            muerto = true;
        if (muerto)
        {
            Instantiate(CuerpoMuerto, transform.position, transform.rotation);
            Instantiate(puertas, puertasPos, Quaternion.identity);
            Destroy(gameObject);
        }
        // Each fixed step, the field of view shrinks by velCam / 2 on the ground and grows by
        // velCam in the air. It is then clamped between camMinZoom and camMaxZoom, which default
        // to 0.8 and 1.
        if (enSuelo)
            camara.camera.fieldOfView = camara.camera.fieldOfView - velCam / 2;
        else
            camara.camera.fieldOfView = camara.camera.fieldOfView + velCam;
        if (Time.timeScale < .01f)
            Time.timeScale = .01f;
        if (camara.camera.fieldOfView < camMinZoom)
            camara.camera.fieldOfView = camMinZoom;
        if (camara.camera.fieldOfView > camMaxZoom)
            camara.camera.fieldOfView = camMaxZoom;
    }

    public virtual void Update()
    {
        // Every tiempoBoost seconds the boost drops by boostVelCambio, with a floor of 0. With the
        // defaults, a boost of 1 is gone after ten steps, about one second.
        if (TiempoBoost < Time.timeSinceLevelLoad)
        {
            TiempoBoost = tiempoBoost + Time.timeSinceLevelLoad;
            boostVelocidad -= boostVelCambio;
            if (boostVelocidad < 0)
                boostVelocidad = 0;
        }
        // Only x is overwritten, so y and z keep gravity and jump impulses. For example, velocidad
        // 6, no boost and tilt 0.5 give 6 + 0 + 1.5 = 7.5.
        transform.rigidbody.velocity = new Vector3(
                boostVelocidad + velocidad + Input.acceleration.x * 3,
                transform.rigidbody.velocity.y,
                transform.rigidbody.velocity.z);
        if (Input.touchCount > 0)
        {
            // While touches are present, a jump comes from the first finger's touch beginning or
            // from an Up arrow or Fire1 release. cantSaltos is raised first, so salto sees 1 on
            // the first press.
            if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetKeyUp(KeyCode.UpArrow)
                    || Input.GetButtonUp("Fire1"))
            {
                cantSaltos++;
                salto(new Vector2(0.5f, 0.5f));
            }
        }
        else
        {
            if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetButtonUp("Fire1"))
            {
                cantSaltos++;
                salto(new Vector2(0.5f, 0.5f));
            }
        }
        if (BOOST == "Gigante")
        {
            // This keeps CORE.vida at 10 on every frame while the mode lasts.
            CORE.vida = 10;
            camara.audio.pitch = 1;
            if (TiempoGigante < Time.timeSinceLevelLoad)
            {
                // The replacement's BOOST is set before its Start runs, so it begins with gravity
                // on and fresh deadlines. Renaming it to "Player" drops the "(Clone)" suffix that
                // Instantiate adds.
                Transform newZombie = (Transform) Instantiate(zombieChico, transform.position, transform.rotation);
                ((movimientoRunner) newZombie.GetComponent(typeof(movimientoRunner))).BOOST = "normal";
                newZombie.name = "Player";
                Destroy(transform.gameObject);
            }
        }
        if (BOOST == "Iman" && TiempoGigante < Time.timeSinceLevelLoad)
        {
            Transform newZombie = (Transform) Instantiate(zombieChico, transform.position, transform.rotation);
            ((movimientoRunner) newZombie.GetComponent(typeof(movimientoRunner))).BOOST = "normal";
            newZombie.name = "Player";
            Destroy(transform.gameObject);
        }
        // Camera audio pitch marks the mode: 1 for normal and Gigante, 1.2 for fuego and 0.8 for
        // fantasma; Iman leaves it unchanged.
        if (BOOST == "normal")
            camara.audio.pitch = 1;
        if (BOOST == "fuego")
        {
            camara.audio.pitch = 1.2f;
            if (TiempoGigante < Time.timeSinceLevelLoad)
            {
                Transform newZombie = (Transform) Instantiate(zombieChico, transform.position, transform.rotation);
                ((movimientoRunner) newZombie.GetComponent(typeof(movimientoRunner))).BOOST = "normal";
                newZombie.name = "Player";
                Destroy(transform.gameObject);
            }
        }
        if (BOOST == "fantasma")
        {
            camara.audio.pitch = 0.8f;
            if (TiempoGigante < Time.timeSinceLevelLoad)
            {
                Transform newZombie = (Transform) Instantiate(zombieChico, transform.position, transform.rotation);
                ((movimientoRunner) newZombie.GetComponent(typeof(movimientoRunner))).BOOST = "normal";
                newZombie.name = "Player";
                Destroy(transform.gameObject);
            }
        }
    }

    public virtual void salto(Vector2 vector)
    {
        // Fuego's third press gives a 1.3x jump; with the default 200 and the 0.5 factor, that is
        // a velocity change of 130 on x and y. Because the fantasma test below is a separate if,
        // fuego also takes the ordinary branch on the first and second presses.
        if (BOOST == "fuego" && cantSaltos == 3)
        {
            rigidbody.AddForce(
                new Vector3(velocidadSaltox * vector.x * 1.3f, velocidadSaltoy * vector.y * 1.3f, 0), ForceMode.VelocityChange);
            Transform particula = (Transform) Instantiate(particulaSalto, transform.position, Quaternion.identity);
            particula.transform.parent = transform;
            PlaySoundTaunt();
            cabeza.animation.CrossFade("jump");
        }
        if (BOOST == "fantasma")
        {
            // Fantasma allows three jumps at half strength, 50 on each axis with the defaults. The
            // ordinary branch allows two jumps at 100 each.
            if (cantSaltos == 1 || cantSaltos == 2 || cantSaltos == 3)
            {
                rigidbody.AddForce(
                    new Vector3(velocidadSaltox * vector.x / 2, velocidadSaltoy * vector.y / 2, 0), ForceMode.VelocityChange);
                Transform particula = (Transform) Instantiate(particulaSalto, transform.position, Quaternion.identity);
                particula.transform.parent = transform;
                PlaySoundTaunt();
                cabeza.animation.CrossFade("jump");
            }
        }
        else if (cantSaltos == 1 || cantSaltos == 2)
        {
            rigidbody.AddForce(new Vector3(velocidadSaltox * vector.x, velocidadSaltoy * vector.y, 0), ForceMode.VelocityChange);
            Transform particula = (Transform) Instantiate(particulaSalto, transform.position, Quaternion.identity);
            particula.transform.parent = transform;
            PlaySoundTaunt();
            cabeza.animation.CrossFade("jump");
        }
    }

    public virtual void OnCollisionStay(Collision c)
    {
        // Touching an Engrane cancels horizontal motion until the next Update sets the x speed
        // again.
        if (c.gameObject.tag == "Engrane")
            transform.rigidbody.velocity = new Vector3(0, transform.rigidbody.velocity.y, transform.rigidbody.velocity.z);
        cabeza.animation.CrossFade("idle");
        if (c.gameObject.tag == "Suelo" || c.gameObject.tag == "Engrane")
        {
            enSuelo = true;
            CORE.enSuelo = true;
            // The count resets only when it is above 1, so a count of 1 from a press made while
            // still touching the ground carries over.
            if (cantSaltos > 1)
                cantSaltos = 0;
        }
    }

    public virtual void OnCollisionExit(Collision c)
    {
        if (c.gameObject.tag == "Suelo" || c.gameObject.tag == "Engrane")
        {
            // Clears the local and shared ground flags, which switches FixedUpdate's zoom to its
            // airborne direction.
            enSuelo = false;
            CORE.enSuelo = false;
        }
    }

    public virtual void PlaySoundTaunt()
    {
        // Random.value * 6 truncates to 0 through 5, or to 6 only when the value is exactly 1.
        // Values 1 to 5 pick taunts 1 to 5, and any other value picks audioTaunt6.
        int r = (int) (UnityEngine.Random.value * 6);
        if (r == 1)
            audio.clip = audioTaunt1;
        else if (r == 2)
            audio.clip = audioTaunt2;
        else if (r == 3)
            audio.clip = audioTaunt3;
        else if (r == 4)
            audio.clip = audioTaunt4;
        else if (r == 5)
            audio.clip = audioTaunt5;
        else
            audio.clip = audioTaunt6;
        // Pitch is uniform between valMinSonido and valMaxSonido, which default to 1 and 2.
        audio.pitch = (valMaxSonido - valMinSonido) * UnityEngine.Random.value + valMinSonido;
        audio.Play();
    }
}
