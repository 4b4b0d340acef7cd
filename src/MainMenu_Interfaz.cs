/*
 * Runs a three-screen main menu with immediate-mode GUI: a title screen, a world picker and a
 * stage grid. The string field estado drives it as a state machine. OnGUI reads estado on every
 * GUI event and turns input or button clicks into a transition request. One of four coroutines
 * then plays a camera animation and sets the next resting state. World and stage buttons are open
 * only when their PlayerPrefs integer is 1. An open stage button writes its key to
 * LOADSCREEN.cargarEtapa and loads the "LoadScreen" scene once that scene is fully streamed.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu_Interfaz : MonoBehaviour
{
    /// <summary>
    /// Current menu state, matched by exact string in OnGUI: "TapScreen", "SelectWorld",
    /// "SelectStage", the four "transicion.." requests, and "enTransicion" while a coroutine waits.
    /// A value that matches no branch leaves the menu drawing nothing and reacting to no input.
    /// </summary>
    public string estado;

    /// <summary>
    /// World whose stage grid is drawn in "SelectStage"; the world buttons set it. OnGUI has grids
    /// for 1 and 2 only, so any other value draws no stage buttons.
    /// </summary>
    public int mundoSeleccionado;

    public GUIStyle boton_Bloqueado;

    /// <summary>
    /// Open and locked styles for each world and stage pair; botonEtapa draws the _Block variant
    /// whenever the stage's PlayerPrefs key is not 1.
    /// </summary>
    public GUIStyle boton_Play_1_1;

    public GUIStyle boton_Play_1_2;

    public GUIStyle boton_Play_1_3;

    public GUIStyle boton_Play_1_4;

    public GUIStyle boton_Play_1_5;

    public GUIStyle boton_Play_1_6;

    public GUIStyle boton_Play_1_7;

    public GUIStyle boton_Play_1_8;

    public GUIStyle boton_Play_1_9;

    public GUIStyle boton_Play_1_10;

    public GUIStyle boton_Play_1_1_Block;

    public GUIStyle boton_Play_1_2_Block;

    public GUIStyle boton_Play_1_3_Block;

    public GUIStyle boton_Play_1_4_Block;

    public GUIStyle boton_Play_1_5_Block;

    public GUIStyle boton_Play_1_6_Block;

    public GUIStyle boton_Play_1_7_Block;

    public GUIStyle boton_Play_1_8_Block;

    public GUIStyle boton_Play_1_9_Block;

    public GUIStyle boton_Play_1_10_Block;

    public GUIStyle boton_Play_2_1;

    public GUIStyle boton_Play_2_2;

    public GUIStyle boton_Play_2_3;

    public GUIStyle boton_Play_2_4;

    public GUIStyle boton_Play_2_5;

    public GUIStyle boton_Play_2_6;

    public GUIStyle boton_Play_2_7;

    public GUIStyle boton_Play_2_8;

    public GUIStyle boton_Play_2_9;

    public GUIStyle boton_Play_2_10;

    public GUIStyle boton_Play_2_1_Block;

    public GUIStyle boton_Play_2_2_Block;

    public GUIStyle boton_Play_2_3_Block;

    public GUIStyle boton_Play_2_4_Block;

    public GUIStyle boton_Play_2_5_Block;

    public GUIStyle boton_Play_2_6_Block;

    public GUIStyle boton_Play_2_7_Block;

    public GUIStyle boton_Play_2_8_Block;

    public GUIStyle boton_Play_2_9_Block;

    public GUIStyle boton_Play_2_10_Block;

    public GUIStyle boton_Play_3_1;

    public GUIStyle boton_Play_3_2;

    public GUIStyle boton_Play_3_3;

    public GUIStyle boton_Play_3_4;

    public GUIStyle boton_Play_3_5;

    public GUIStyle boton_Play_3_6;

    public GUIStyle boton_Play_3_7;

    public GUIStyle boton_Play_3_8;

    public GUIStyle boton_Play_3_9;

    public GUIStyle boton_Play_3_10;

    public GUIStyle boton_Play_3_1_Block;

    public GUIStyle boton_Play_3_2_Block;

    public GUIStyle boton_Play_3_3_Block;

    public GUIStyle boton_Play_3_4_Block;

    public GUIStyle boton_Play_3_5_Block;

    public GUIStyle boton_Play_3_6_Block;

    public GUIStyle boton_Play_3_7_Block;

    public GUIStyle boton_Play_3_8_Block;

    public GUIStyle boton_Play_3_9_Block;

    public GUIStyle boton_Play_3_10_Block;

    /// <summary>
    /// World 1 has no locked style because its button is drawn open without any PlayerPrefs check.
    /// </summary>
    public GUIStyle boton_Mundo1;

    public GUIStyle boton_Mundo2;

    public GUIStyle boton_Mundo3;

    public GUIStyle boton_Mundo2_Block;

    public GUIStyle boton_Mundo3_Block;

    /// <summary>
    /// Its legacy Animation component must hold clips named transicionAB, transicionBA,
    /// transicionBC and transicionCB, because the coroutines crossfade to them by those names.
    /// </summary>
    public Transform cam;

    public Vector2 rect;

    /// <summary>
    /// Horizontal step as a fraction of screen width: button n of a row starts at n times this
    /// value. With 0.1 the five columns start at 10%, 20%, 30%, 40% and 50% of the width.
    /// </summary>
    public float offsetBotoneStages;

    /// <summary>
    /// Vertical offset as a fraction of screen height around 0.4. With 0.1, stages 1–5 sit at 0.5
    /// of the height and stages 6–10 at 0.3; GUI y grows downward, so the first five sit below the
    /// last five.
    /// </summary>
    public float offsetBotoneStagesy;

    /// <summary>
    /// Unity applies the component's serialized Inspector values after this constructor runs, so
    /// values saved on the component override these defaults.
    /// </summary>
    public MainMenu_Interfaz()
    {
        estado = "TapScreen";
        mundoSeleccionado = 1;
        offsetBotoneStages = 0.1f;
        offsetBotoneStagesy = 0.1f;
    }

    public virtual void Start()
    {
        // Stage 1-1 is set open on every launch. Every other key reads as 0 through GetInt until
        // something stores 1 for it, so those stages start locked.
        PlayerPrefs.SetInt("Etapa1-1", 1);
        // Scales all game time to 80%, which stretches each 0.4 s WaitForSeconds in the
        // transitions to 0.5 s of real time (0.4 / 0.8).
        Time.timeScale = 0.8f;
    }

    public virtual void OnGUI()
    {
        // The title screen draws no GUI here; it only polls input.
        if (estado == "TapScreen")
        {
            // A touch or Fire1 leaves the title; touch 0 is read only while there is a touch.
            if (Input.touchCount > 0 || Input.GetButton("Fire1") || (Input.touchCount > 0 && Input.GetTouch(0).deltaPosition.x >= 20f))
                estado = "transicionAB";
        }

        // OnGUI runs several times per frame; each coroutine sets estado to "enTransicion" as it
        // starts, so a transition starts one coroutine, which sets the next state after its wait.
        if (estado == "transicionAB")
            StartCoroutine(transicion_AB());
        if (estado == "transicionBA")
            StartCoroutine(transicion_BA());
        if (estado == "transicionBC")
            StartCoroutine(transicion_BC());
        if (estado == "transicionCB")
            StartCoroutine(transicion_CB());
        // World picker: three buttons stacked on the right half of the screen, each half the
        // screen width and 30% of its height, starting at 5%, 35% and 65% of the height.
        if (estado == "SelectWorld")
        {
            if (GUI.Button(
                    new Rect(Screen.width * 0.5f, Screen.height * 0.05f, Screen.width * 0.5f, Screen.height * 0.3f),
                    string.Empty,
                    boton_Mundo1))
            {
                estado = "transicionBC";
                mundoSeleccionado = 1;
            }

            // World 2 opens only when "mundo2" holds exactly 1. Otherwise the locked style is
            // drawn in the same place and clicking it changes nothing.
            if (PlayerPrefs.GetInt("mundo2") == 1)
            {
                if (GUI.Button(
                        new Rect(Screen.width * 0.5f, Screen.height * 0.35f, Screen.width * 0.5f, Screen.height * 0.3f),
                        string.Empty,
                        boton_Mundo2))
                {
                    estado = "transicionBC";
                    mundoSeleccionado = 2;
                }
            }
            else
            {
                if (GUI.Button(
                        new Rect(Screen.width * 0.5f, Screen.height * 0.35f, Screen.width * 0.5f, Screen.height * 0.3f),
                        string.Empty,
                        boton_Mundo2_Block))
                {
                }
            }

            // World 3 follows the same rule with the key "mundo3".
            if (PlayerPrefs.GetInt("mundo3") == 1)
            {
                if (GUI.Button(
                        new Rect(Screen.width * 0.5f, Screen.height * 0.65f, Screen.width * 0.5f, Screen.height * 0.3f),
                        string.Empty,
                        boton_Mundo3))
                {
                    estado = "transicionBC";
                    mundoSeleccionado = 3;
                }
            }
            else
            {
                if (GUI.Button(
                        new Rect(Screen.width * 0.5f, Screen.height * 0.65f, Screen.width * 0.5f, Screen.height * 0.3f),
                        string.Empty,
                        boton_Mundo3_Block))
                {
                }
            }

            // Returns to the title on Fire2, or on a touch whose horizontal movement since the
            // last frame is over 20 pixels to the right.
            if (Input.GetButton("Fire2") || (Input.touchCount > 0 && !(Input.GetTouch(0).deltaPosition.x <= 20f)))
                estado = "transicionBA";
        }

        // Stage grid: ten buttons in two rows of five for the selected world. Stages 1–5 are
        // squares 18% of the screen width on a side, and stages 6–10 are 16%.
        if (estado == "SelectStage")
        {
            if (mundoSeleccionado == 1)
            {
                botonEtapa(
                    offsetBotoneStages * 1,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_1_1,
                    boton_Play_1_1_Block,
                    "Etapa1-1"
                );
                botonEtapa(
                    offsetBotoneStages * 2,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_1_2,
                    boton_Play_1_2_Block,
                    "Etapa1-2"
                );
                botonEtapa(
                    offsetBotoneStages * 3,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_1_3,
                    boton_Play_1_3_Block,
                    "Etapa1-3"
                );
                botonEtapa(
                    offsetBotoneStages * 4,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_1_4,
                    boton_Play_1_4_Block,
                    "Etapa1-4"
                );
                botonEtapa(
                    offsetBotoneStages * 5,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_1_5,
                    boton_Play_1_5_Block,
                    "Etapa1-5"
                );
                botonEtapa(
                    offsetBotoneStages * 1,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_1_6,
                    boton_Play_1_6_Block,
                    "Etapa1-6"
                );
                botonEtapa(
                    offsetBotoneStages * 2,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_1_7,
                    boton_Play_1_7_Block,
                    "Etapa1-7"
                );
                botonEtapa(
                    offsetBotoneStages * 3,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_1_8,
                    boton_Play_1_8_Block,
                    "Etapa1-8"
                );
                botonEtapa(
                    offsetBotoneStages * 4,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_1_9,
                    boton_Play_1_9_Block,
                    "Etapa1-9"
                );
                // The tenth button of world 1 uses "EtapaBossIntro1" both as its unlock key and as
                // the stage name handed to the load screen.
                botonEtapa(
                    offsetBotoneStages * 5,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_1_10,
                    boton_Play_1_10_Block,
                    "EtapaBossIntro1"
                );
            }

            if (mundoSeleccionado == 2)
            {
                botonEtapa(
                    offsetBotoneStages * 1,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_2_1,
                    boton_Play_2_1_Block,
                    "Etapa2-1"
                );
                botonEtapa(
                    offsetBotoneStages * 2,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_2_2,
                    boton_Play_2_2_Block,
                    "Etapa2-2"
                );
                botonEtapa(
                    offsetBotoneStages * 3,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_2_3,
                    boton_Play_2_3_Block,
                    "Etapa2-3"
                );
                botonEtapa(
                    offsetBotoneStages * 4,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_2_4,
                    boton_Play_2_4_Block,
                    "Etapa2-4"
                );
                botonEtapa(
                    offsetBotoneStages * 5,
                    0.4f + offsetBotoneStagesy,
                    0.18f,
                    boton_Play_2_5,
                    boton_Play_2_5_Block,
                    "Etapa2-5"
                );
                botonEtapa(
                    offsetBotoneStages * 1,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_2_6,
                    boton_Play_2_6_Block,
                    "Etapa2-6"
                );
                botonEtapa(
                    offsetBotoneStages * 2,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_2_7,
                    boton_Play_2_7_Block,
                    "Etapa2-7"
                );
                botonEtapa(
                    offsetBotoneStages * 3,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_2_8,
                    boton_Play_2_8_Block,
                    "Etapa2-8"
                );
                botonEtapa(
                    offsetBotoneStages * 4,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_2_9,
                    boton_Play_2_9_Block,
                    "Etapa2-9"
                );
                // The tenth button of world 2 opens world 2's boss intro, "EtapaBossIntro2".
                botonEtapa(
                    offsetBotoneStages * 5,
                    0.4f - offsetBotoneStagesy,
                    0.16f,
                    boton_Play_2_10,
                    boton_Play_2_10_Block,
                    "EtapaBossIntro2"
                );
            }

            // Returns to the world picker on Fire2, or on a touch that moved more than 0.4 pixels
            // right this frame. Otherwise OnGUI returns here and estado stays "SelectStage".
            if (!Input.GetButton("Fire2"))
            {
                if (Input.touchCount == 0 || Input.GetTouch(0).deltaPosition.x <= 0.4f)
                    return;
            }

            estado = "transicionCB";
        }
    }

    /// <summary>
    /// Stores "select stage" for the load screen, but switches scene only when "LoadScreen" is
    /// fully streamed (progress 1). Before that, a call sets the value and does nothing else.
    /// </summary>
    public virtual void boton_play()
    {
        LOADSCREEN.cargarEtapa = "select stage";
        if (Application.GetStreamProgressForLevel("LoadScreen") == 1) Application.LoadLevel("LoadScreen");
    }

    /// <summary>
    /// Does exactly what boton_play does: the same value and the same scene.
    /// </summary>
    public virtual void boton_Creditos()
    {
        LOADSCREEN.cargarEtapa = "select stage";
        if (Application.GetStreamProgressForLevel("LoadScreen") == 1) Application.LoadLevel("LoadScreen");
    }

    /// <summary>
    /// Each transition starts the camera crossfade and holds estado at "enTransicion" for 0.4
    /// seconds of scaled time, then sets the next resting state.
    /// </summary>
    public virtual System.Collections.IEnumerator transicion_AB()
    {
        cam.animation.CrossFade("transicionAB");
        estado = "enTransicion";
        yield return new WaitForSeconds(0.4f);
        estado = "SelectWorld";
    }

    public virtual System.Collections.IEnumerator transicion_BA()
    {
        cam.animation.CrossFade("transicionBA");
        estado = "enTransicion";
        yield return new WaitForSeconds(0.4f);
        estado = "TapScreen";
    }

    public virtual System.Collections.IEnumerator transicion_BC()
    {
        cam.animation.CrossFade("transicionBC");
        estado = "enTransicion";
        yield return new WaitForSeconds(0.4f);
        estado = "SelectStage";
    }

    public virtual System.Collections.IEnumerator transicion_CB()
    {
        cam.animation.CrossFade("transicionCB");
        estado = "enTransicion";
        yield return new WaitForSeconds(0.4f);
        estado = "SelectWorld";
    }

    /// <summary>
    /// Draws one stage button with its corner at (valorX, valorY) as fractions of the screen. Both
    /// sides are tam times the screen width, so the button stays square. On 1280x720 with 0.1, 0.5
    /// and 0.18 the rect is (128, 360, 230.4, 230.4). The etapa string is both the PlayerPrefs
    /// unlock key and the stage name passed to LOADSCREEN.cargarEtapa.
    /// </summary>
    public virtual void botonEtapa(
        float valorX,
        float valorY,
        float tam,
        GUIStyle estilo,
        GUIStyle estiloBloqueado,
        string etapa
    )
    {
        // Open only when the key holds exactly 1; a key never set reads as 0 and shows the locked
        // style.
        if (PlayerPrefs.GetInt(etapa) == 1)
        {
            if (GUI.Button(
                    new Rect(
                        Screen.width * valorX,
                        Screen.height * valorY,
                        Screen.width * tam,
                        Screen.width * tam
                    ),
                    string.Empty,
                    estilo))
            {
                LOADSCREEN.cargarEtapa = etapa;
                // When LoadScreen is not yet fully streamed, the click loads nothing, although
                // cargarEtapa has already been set.
                if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
                    Application.LoadLevel("LoadScreen");
            }
        }
        else
        {
            // The locked button still takes clicks, and ignores them.
            if (GUI.Button(
                    new Rect(
                        Screen.width * valorX,
                        Screen.height * valorY,
                        Screen.width * tam,
                        Screen.width * tam
                    ),
                    string.Empty,
                    estiloBloqueado))
            {
            }
        }
    }
}
