/*
 * Runs an enemy soldier as a state machine over estados, switched by its distance to the object
 * named Player and by its Personalidad. A brave soldier walks toward the player and shoots once in
 * range. A fearful one runs away at double speed. Either one returns to idle once the player is
 * farther than distanciaReaccion. Facing is kept in direccion and applied each frame through the
 * sign of localScale.x, and it also sets the direction of each bullet.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SoldadoIA : MonoBehaviour
{
    public estados estado;
    public Personalidad personalidad;
    public bool direccion = true;
    public int rotInicial = 90;
    public float velocidad = 2.0f;
    public float velocidadSalto = 2.0f;
    private float direccionOriginal;
    public Transform Player;
    public float distanciaReaccion = 10.0f;
    public float distanciaAtaque = 7.0f;
    public Transform proyectil;
    public float tiempoAtaque = 1.0f;
    /// <summary>
    /// Time.time at which the next shot may be fired.
    /// </summary>
    public float TiempoAtaque;
    public float velocidadProyectil = 5.0f;
    public Transform ptoSpawnBala;

    public virtual void Start()
    {
        // Stores the starting x scale sign/size; the facing is later set by flipping this value.
        direccionOriginal = transform.localScale.x;
        TiempoAtaque = tiempoAtaque + Time.time;
        var rotacion = transform.rotation;
        var angulos = rotacion.eulerAngles;
        // Sets the starting yaw to rotInicial degrees, 90 by default.
        angulos.y = rotInicial;
        rotacion.eulerAngles = angulos;
        transform.rotation = rotacion;
        Player = GameObject.Find("Player").transform;
    }

    public virtual void Update()
    {
        // Looks the player up again by name if the reference has become null, for example after
        // that object is destroyed.
        if (Player == null)
            Player = GameObject.Find("Player").transform;
        if (direccion)
        {
            var escala = transform.localScale;
            escala.x = direccionOriginal;
            transform.localScale = escala;
        }
        else
        {
            var escala = transform.localScale;
            escala.x = -direccionOriginal;
            transform.localScale = escala;
        }
        switch (estado)
        {
            case estados.Ocioso:
                animation.CrossFade("idle");
                // Any personality other than Valiente or Miedoso keeps the soldier idle.
                if (Vector3.Distance(Player.position, transform.position) < distanciaReaccion)
                    if (personalidad == Personalidad.Valiente)
                        estado = estados.Caminando;
                    else if (personalidad == Personalidad.Miedoso)
                        estado = estados.Miedoso;
                break;
            case estados.Caminando:
                animation.CrossFade("run");
                var posicionDelPlayer = Player.position - transform.position;
                var direccionActual = 1;
                // Only an offset above 1 counts as right: with the player at x 10 and the soldier
                // at 9.5 the offset is 0.5, so the soldier walks left.
                if (posicionDelPlayer.x > 1)
                {
                    direccionActual = 1;
                    direccion = true;
                }
                else
                {
                    direccionActual = -1;
                    direccion = false;
                }
                var velocidadCaminando = rigidbody.velocity;
                velocidadCaminando.x = direccionActual * velocidad;
                rigidbody.velocity = velocidadCaminando;
                if (Vector3.Distance(Player.position, transform.position) > distanciaReaccion)
                    estado = estados.Ocioso;
                // With the defaults of 10 and 7, at most one of these two range tests can pass in
                // a frame.
                if (Vector3.Distance(Player.position, transform.position) < distanciaAtaque)
                    estado = estados.Atacando;
                break;
            // Saltando and Muriendo do nothing, and nothing in Update moves the soldier out of
            // them.
            case estados.Saltando:
                break;
            case estados.Miedoso:
                animation.CrossFade("run");
                var posicionDelPlayerInvertida = Player.position - transform.position;
                if (posicionDelPlayerInvertida.x > 1)
                {
                    direccionActual = -1;
                    direccion = false;
                }
                else
                {
                    direccionActual = 1;
                    direccion = true;
                }
                var velocidadHuyendo = rigidbody.velocity;
                // Runs away at twice the walking speed, which is 4 with the default velocidad of
                // 2.
                velocidadHuyendo.x = direccionActual * velocidad * 2;
                rigidbody.velocity = velocidadHuyendo;
                if (Vector3.Distance(Player.position, transform.position) > distanciaReaccion)
                    estado = estados.Ocioso;
                break;
            case estados.Muriendo:
                break;
            case estados.Atacando:
                animation.CrossFade("fire");
                // Leaving attack range switches back to walking, but the shot check below still
                // runs in the same frame.
                if (Vector3.Distance(Player.position, transform.position) > distanciaAtaque)
                    estado = estados.Caminando;
                if (TiempoAtaque < Time.time)
                {
                    TiempoAtaque = tiempoAtaque + Time.time;
                    var unaBala = (Transform) Instantiate(proyectil, ptoSpawnBala.position, Quaternion.identity);
                    // Bullets fly straight along x, to the right when facing right and to the left
                    // otherwise.
                    if (direccion)
                        unaBala.rigidbody.velocity = new Vector3(1, 0, 0) * velocidadProyectil;
                    else
                        unaBala.rigidbody.velocity = new Vector3(1, 0, 0) * -velocidadProyectil;
                }
                break;
        }
    }
}
