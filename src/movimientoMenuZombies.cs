/*
 * Drives a horizontally scrolled level menu. A touch drag moves this object along x, and the drag
 * speed carries on as momentum that bleeds off in fixed steps. The position is kept between minPos
 * and maxPos. Each frame, cambiarNumero maps the current x to a level number shown in guiNum and
 * eases that text's font size down. Update runs clamp, snap, label, drag and momentum in that
 * order, so the label reflects the position before this frame's movement.
 */
using System;
using UnityEngine;

[Serializable]
public class movimientoMenuZombies : MonoBehaviour
{
    /// <summary>
    /// minPos defaults to 0 and maxPos to 260. With these defaults the highest label reached is
    /// "27", because x = 260 is below 267.
    /// </summary>
    public int minPos;

    public int maxPos;

    public GUIText guiNum;

    public float velocidad;

    /// <summary>
    /// tiempo is the interval between momentum decay steps, and Tiempo is the Time.time at which
    /// the next step is due.
    /// </summary>
    public float tiempo;

    public float Tiempo;

    public movimientoMenuZombies()
    {
        maxPos = 260;
        tiempo = 0.05f;
    }

    public virtual void cambiarNumero()
    {
        // The font size drops by one on every call and never goes below 50.
        guiNum.fontSize = guiNum.fontSize - 1;
        if (guiNum.fontSize < 50)
            guiNum.fontSize = 50;
        // Bands are 10 units wide, with "1" for x below 7. For example, x = 25 is under 27 and
        // gives "3", while x = 100 gives "11". At 397 or beyond no branch matches, and the text
        // keeps its previous value.
        if (transform.position.x < 7)
            guiNum.text = "1";
        else if (transform.position.x < 17)
            guiNum.text = "2";
        else if (transform.position.x < 27)
            guiNum.text = "3";
        else if (transform.position.x < 37)
            guiNum.text = "4";
        else if (transform.position.x < 47)
            guiNum.text = "5";
        else if (transform.position.x < 57)
            guiNum.text = "6";
        else if (transform.position.x < 67)
            guiNum.text = "7";
        else if (transform.position.x < 77)
            guiNum.text = "8";
        else if (transform.position.x < 87)
            guiNum.text = "9";
        else if (transform.position.x < 97)
            guiNum.text = "10";
        else if (transform.position.x < 107)
            guiNum.text = "11";
        else if (transform.position.x < 117)
            guiNum.text = "12";
        else if (transform.position.x < 127)
            guiNum.text = "13";
        else if (transform.position.x < 137)
            guiNum.text = "14";
        else if (transform.position.x < 147)
            guiNum.text = "15";
        else if (transform.position.x < 157)
            guiNum.text = "16";
        else if (transform.position.x < 167)
            guiNum.text = "17";
        else if (transform.position.x < 177)
            guiNum.text = "18";
        else if (transform.position.x < 187)
            guiNum.text = "19";
        else if (transform.position.x < 197)
            guiNum.text = "20";
        else if (transform.position.x < 207)
            guiNum.text = "21";
        else if (transform.position.x < 217)
            guiNum.text = "22";
        else if (transform.position.x < 227)
            guiNum.text = "23";
        else if (transform.position.x < 237)
            guiNum.text = "24";
        else if (transform.position.x < 247)
            guiNum.text = "25";
        else if (transform.position.x < 257)
            guiNum.text = "26";
        else if (transform.position.x < 267)
            guiNum.text = "27";
        else if (transform.position.x < 277)
            guiNum.text = "28";
        else if (transform.position.x < 287)
            guiNum.text = "29";
        else if (transform.position.x < 297)
            guiNum.text = "30";
        else if (transform.position.x < 307)
            guiNum.text = "31";
        else if (transform.position.x < 317)
            guiNum.text = "32";
        else if (transform.position.x < 327)
            guiNum.text = "33";
        else if (transform.position.x < 337)
            guiNum.text = "34";
        else if (transform.position.x < 347)
            guiNum.text = "35";
        else if (transform.position.x < 357)
            guiNum.text = "36";
        else if (transform.position.x < 367)
            guiNum.text = "37";
        else if (transform.position.x < 377)
            guiNum.text = "38";
        else if (transform.position.x < 387)
            guiNum.text = "39";
        else if (transform.position.x < 397)
            guiNum.text = "40";
    }

    public virtual void Update()
    {
        // Clamping happens before this frame's movement, so the object can sit up to two velocity
        // steps past a limit until the next frame pulls it back.
        if (transform.position.x < minPos)
            transform.position = new Vector3(minPos, transform.position.y, transform.position.z);
        if (transform.position.x > maxPos)
            transform.position = new Vector3(maxPos, transform.position.y, transform.position.z);
        // Values within one 0.01 step of zero are snapped to zero so the drift stops instead of
        // creeping.
        if (velocidad < 0.01f && velocidad > -0.01f)
            velocidad = 0;
        cambiarNumero();
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Speed is 0.04 units per pixel of finger movement since the last frame, and it is
                // subtracted from x, so dragging right moves the object left. For example, a
                // 50-pixel move gives velocidad 2.
                velocidad = Input.GetTouch(0).deltaPosition.x * .04f;
                transform.position = new Vector3(
                    transform.position.x - velocidad,
                    transform.position.y,
                    transform.position.z);
            }
        }
        // This runs every frame, drag frames included, so on those frames the object moves twice;
        // between drags it carries the momentum.
        transform.position = new Vector3(
            transform.position.x - velocidad,
            transform.position.y,
            transform.position.z);
        // Tiempo starts at 0, so the first decay happens on the first frame. At 0.01 every 0.05 s
        // the speed falls by 0.2 per second, so velocidad 2 takes about 10 seconds to stop.
        if (Tiempo < Time.time)
        {
            Tiempo = Time.time + tiempo;
            // Only one check runs per step; a speed left within a step of zero is snapped to zero
            // on the next frame.
            if (velocidad > 0)
                velocidad -= 0.01f;
            else if (velocidad < 0)
                velocidad += 0.01f;
        }
    }
}
