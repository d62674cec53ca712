/*
 * Runs two mini-games and the screens around them from one component. In game 1 (IDGAME 1), ice
 * cubes are spawned while the ice input is held, and cup prefabs arrive at intervals beside a
 * scrolling belt. In game 2, tiles are flipped in pairs to find matching icons over levels that
 * grow. Screens are switched by cambiarpantalla, which activates one entry of GO_GAME and records
 * it in the static status. Timed work runs through InvokeRepeating (CINTA, TIME, VASOS and ICE for
 * game 1, CRONOMETRO for game 2), and most callbacks check the static STOP flag, so pausing and
 * game over work by setting STOP rather than cancelling invokes. Records, totals and the sound
 * setting persist in PlayerPrefs and are shown again by cargardatos.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;

[Serializable]
public class GAME_ICE : MonoBehaviour
{
    public GameObject PF_FICHA;
    public GameObject GO_RECORD2;
    /// <summary>
    /// Memory-game level. cargarjuego2 sets it to 0 and each CARGAREMEMOMEMO increments it first,
    /// so the first board is level 1. It also multiplies every pair score and the time bonus.
    /// </summary>
    int NIVEL;
    /// <summary>
    /// Seconds left on the memory-game clock. CRONOMETRO shows it and then decrements it; the value
    /// -2 marks a clock that has already ended the game.
    /// </summary>
    [NonSerialized]
    public static int segundos;
    /// <summary>
    /// Set by Update when it starts the flip of tocada1 (mostrar1) or tocada2 (mostrar2), so each
    /// selection is animated once. ocultar and CARGAREMEMOMEMO clear them.
    /// </summary>
    [NonSerialized]
    public static bool mostrar1;
    [NonSerialized]
    public static bool mostrar2;
    /// <summary>
    /// Tile scale for the current board: 1 for four columns and about 0.667 for six. Every grow,
    /// shrink and reset of a tile uses it.
    /// </summary>
    [NonSerialized]
    public static float scale;
    /// <summary>
    /// Coins earned in the current memory run. ganas is added on each cleared board, and the total
    /// is shown on the game-over screen.
    /// </summary>
    [NonSerialized]
    public static int W_ganado;
    /// <summary>
    /// Memory-game score: NIVEL points per matched pair plus a time bonus per cleared board. It is
    /// compared with G_RECORD2 at game over.
    /// </summary>
    [NonSerialized]
    public static int W_parejas;
    /// <summary>
    /// Pairs still unmatched on the current board. At 0 it triggers the board-clear path in ocultar
    /// and stops CRONOMETRO from ending the game.
    /// </summary>
    [NonSerialized]
    public static int pareja;
    [NonSerialized]
    public static float ganas;
    /// <summary>
    /// Tiles on the current board. It never exceeds 48, the size of the static tile arrays.
    /// </summary>
    [NonSerialized]
    public static int fichas;

    //--------LETRAS Y CONTADORES------------
    public CatlikeCoding.TextBox.TextBox TB_TIME;
    public CatlikeCoding.TextBox.TextBox TB_PAREJAS;
    public CatlikeCoding.TextBox.TextBox TB_GANAS;
    public CatlikeCoding.TextBox.TextBox TB_TIME_B;
    public CatlikeCoding.TextBox.TextBox TB_PAREJAS_B;
    public CatlikeCoding.TextBox.TextBox TB_GANAS_B;
    public CatlikeCoding.TextBox.TextBox TB_W_PAREJAS;
    public CatlikeCoding.TextBox.TextBox TB_W_MEMOCOINS;
    public CatlikeCoding.TextBox.TextBox TB_W_PAREJAS_B;
    public CatlikeCoding.TextBox.TextBox TB_W_MEMOCOINS_B;
    public CatlikeCoding.TextBox.TextBox TB_PUNTOS_2;
    public CatlikeCoding.TextBox.TextBox TB_PAREJAS_2;
    public CatlikeCoding.TextBox.TextBox TB_PUNTOS_2_B;
    public CatlikeCoding.TextBox.TextBox TB_PAREJAS_2_B;
    public CatlikeCoding.TextBox.TextBox TB_BACK;
    public CatlikeCoding.TextBox.TextBox TB_PUNTAZOS_2;
    public CatlikeCoding.TextBox.TextBox TB_PUNTAZOS_2_B;
    //--------LETRAS Y CONTADORES------------

    //--------escenas---------
    public GameObject GO_CARTEL_PAUSE1;
    public GameObject GO_CARTEL_PAUSE2;
    public GAME_PAUSE GO_CARTEL1;
    public GAME_PAUSE GO_CARTEL2;
    /// <summary>
    /// Belt object whose local x is cycled by CINTA.
    /// </summary>
    public GameObject O_CINTA;


    public GameObject audiogame;
    //--------escenas---------
    [NonSerialized]
    public static bool ENPAUSE;
    /// <summary>
    /// Polled by TIME while STOP is set; when true, TIME calls gameoverjuego, which clears it. This
    /// class only ever clears it.
    /// </summary>
    [NonSerialized]
    public static bool GAMEOVER;
    /// <summary>
    /// Cube prefabs; ICE picks from the first three.
    /// </summary>
    public GameObject[] PF_ICE;
    public GameObject TEMP_ICE;
    public GameObject DISPENSADOR_ON;

    /// <summary>
    /// Cup prefabs; VASOS picks from the first eight.
    /// </summary>
    public GameObject[] PF_VASO;
    public GameObject TEMP_VASO;

    /// <summary>
    /// Parent of every cup and cube spawned in game 1, while VOLATIL_AQUI2 parents the memory
    /// tiles. Ending or leaving a game destroys all children of its container.
    /// </summary>
    public GameObject VOLATIL_AQUI;
    public GameObject VOLATIL_AQUI2;
    public bool cargar2;

    /// <summary>
    /// 1 for the ice game and 2 for the memory game. It chooses the pause panel, the container to
    /// clear and the end screen.
    /// </summary>
    public int IDGAME;

    public float temVELOCIDAD = 2.5f;

    public int variable;

    public SpriteRenderer botonsound;
    /// <summary>
    /// 1 while a tile can still be picked and 0 once it is matched; touchficha ignores tiles at 0.
    /// </summary>
    [NonSerialized]
    public static int[] ID_FICHA = new int[48];
    [NonSerialized]
    public static GameObject[] FICHA_ARRAY = new GameObject[48];
    /// <summary>
    /// Local grid position of each tile, computed by CARGAREMEMOMEMO.
    /// </summary>
    [NonSerialized]
    public static Vector3[] FICHA_VECTOR = new Vector3[48];


    /// <summary>
    /// Board index of the first selected tile, -1 when none is selected; tocada2 holds the second.
    /// </summary>
    [NonSerialized]
    public static int tocada1 = -1;
    [NonSerialized]
    public static int tocada2 = -1;
    /// <summary>
    /// Icon (pair number) of the first selected tile, read from the tile name; icono2 belongs to
    /// tocada2.
    /// </summary>
    [NonSerialized]
    public static int icono1 = -1;
    [NonSerialized]
    public static int icono2 = -1;
    [NonSerialized]
    public static float vasostemp;
    [NonSerialized]
    public static float cubitostemp;
    [NonSerialized]
    public static float memotemp;
    [NonSerialized]
    public static float timetemp;
    /// <summary>
    /// Run flag, true at load. Game-1 callbacks and the tile animation loops check it, so setting
    /// it freezes spawning and aborts animations.
    /// </summary>
    [NonSerialized]
    public static bool STOP = true;
    /// <summary>
    /// Seconds elapsed in the current ice run, incremented by TIME.
    /// </summary>
    [NonSerialized]
    public static int D_TIME;
    /// <summary>
    /// Cubes dispensed since the run started or last continued. Together with D_camino and
    /// GAME_SCORE.suciedad it caps dispensing in ICE.
    /// </summary>
    [NonSerialized]
    public static int D_CUBOS;
    [NonSerialized]
    public static int D_camino;
    float desvio;
    /// <summary>
    /// True while the dispenser is running, so its start and stop effects play once per press and
    /// release.
    /// </summary>
    bool off;
    public GAME_CARTEL CARTEL_GAME;

    //-----juego1-----
    public CatlikeCoding.TextBox.TextBox TB_PUNTOS;
    public CatlikeCoding.TextBox.TextBox TB_VASOS;
    public CatlikeCoding.TextBox.TextBox TB_CUBOS;
    public CatlikeCoding.TextBox.TextBox TB_PUNTOS_B;
    public CatlikeCoding.TextBox.TextBox TB_VASOS_B;
    public CatlikeCoding.TextBox.TextBox TB_CUBOS_B;
    //-----juego1-----

    [NonSerialized]
    public static float VELOCIDAD = 2.5f;
    /// <summary>
    /// Belt phase, kept roughly in 0..1 by CINTA.
    /// </summary>
    public float i;

    /// <summary>
    /// Screens used by cambiarpantalla. Index 0 is where quitarjuego returns and records reload, 1
    /// is entered at ice game over, 2 is ice play, 3 is memory play and 4 is memory game over.
    /// </summary>
    public GameObject[] GO_GAME;
    /// <summary>
    /// Index of the active GO_GAME screen; it starts at 0, so the first switch hides screen 0.
    /// </summary>
    [NonSerialized]
    public static int status;
    // Use this for initialization
    public void Start()
    {
        cargardatos();
    }
    /// <summary>
    /// Pausing sets both ENPAUSE and STOP, so the invoke callbacks idle. Tile animations still
    /// finish because their end checks also accept ENPAUSE. The panel chosen depends on IDGAME, so
    /// callers set IDGAME first. The banner flag changes only for game 1.
    /// </summary>
    public void mostrarpause(bool pausa)
    {
        ENPAUSE = pausa;

        if (IDGAME == 1)
        {
            GO_CARTEL_PAUSE1.SetActive(pausa);
            GO_CARTEL1.cargartexto();
        }
        else
        {
            GO_CARTEL_PAUSE2.SetActive(pausa);
            GO_CARTEL2.cargartexto();
        }
        if (pausa == true)
        {
            STOP = true;
            if (IDGAME == 1)
            {
                BANNER_ADAPTER.sverbaner = true;
            }

        }
        else
        {
            STOP = false;
            if (IDGAME == 1)
            {
                BANNER_ADAPTER.sverbaner = false;
            }

        }
    }
    public void acabar()
    {
        CARTEL_GAME.mostrarcartel();
    }
    /// <summary>
    /// An even SOUNDGAME becomes 0, with audio on and a full-alpha button; an odd one becomes 1,
    /// with audio off and a half-alpha button. It writes no PlayerPrefs; called from cargardatos
    /// with the stored value, it restores the saved state.
    /// </summary>
    public void botonsonido()
    {
        if (VAR_STATIC.SOUNDGAME % 2 == 0)
        {
            audiogame.SetActive(true);
            VAR_STATIC.SOUNDGAME = 0;
            Color _thisColor = botonsound.color; _thisColor.a = 1; botonsound.color = _thisColor;
        }
        else
        {
            audiogame.SetActive(false);
            VAR_STATIC.SOUNDGAME = 1;
            Color _thisColor = botonsound.color; _thisColor.a = 0.5f; botonsound.color = _thisColor;
        }

    }

    /// <summary>
    /// A missing G_RECORD means no ice data yet, so all ice keys and the sound key are seeded with
    /// 0. G_RECORD2 is checked separately, so a save that has the ice keys but not the memory keys
    /// still gets them.
    /// </summary>
    public void cargardatos()
    {
        if (!PlayerPrefs.HasKey("G_RECORD"))
        {
            PlayerPrefs.SetInt("G_RECORD", 0);
            PlayerPrefs.SetInt("G_CUBITOS", 0);
            PlayerPrefs.SetInt("G_VASOS", 0);
            PlayerPrefs.SetInt("G_MEMOCOIN", 0);
            PlayerPrefs.SetInt("G_SEGUNDOS", 0);
            PlayerPrefs.SetInt("SOUNDGAME", 0);
            cargar2 = true;
        }
        if (!PlayerPrefs.HasKey("G_RECORD2"))
        {
            PlayerPrefs.SetInt("G_RECORD2", 0);
            PlayerPrefs.SetInt("G_parejas", 0);
            if (PlayerPrefs.GetInt("G_RECORD") < 5000) BANNER_ADAPTER.sranking = 3;
        }
        VAR_STATIC.SOUNDGAME = PlayerPrefs.GetInt("SOUNDGAME");
        botonsonido();
        // Raises the stored ice record to GAME_SCORE.puntos before reading it, so returning to
        // screen 0 after a run shows the new best. The cast drops any fraction of the points.
        if (PlayerPrefs.GetInt("G_RECORD") < GAME_SCORE.puntos)
            PlayerPrefs.SetInt("G_RECORD", (int)GAME_SCORE.puntos);
        int _G_RECORD = PlayerPrefs.GetInt("G_RECORD");
        int _G_CUBITOS = PlayerPrefs.GetInt("G_CUBITOS");
        int _G_VASOS = PlayerPrefs.GetInt("G_VASOS");
        int _G_MEMOCOIN = PlayerPrefs.GetInt("G_MEMOCOIN");
        int _G_SEGUNDOS = PlayerPrefs.GetInt("G_SEGUNDOS");
        int _GAME2 = PlayerPrefs.GetInt("G_RECORD2");
        int _GAME2_parejas = PlayerPrefs.GetInt("G_parejas");
        TB_PUNTOS.GAME(1, string.Empty + _G_RECORD);
        TB_VASOS.GAME(2, string.Empty + _G_VASOS);
        TB_CUBOS.GAME(3, string.Empty + _G_CUBITOS);

        TB_PUNTOS_B.GAME_B(1, string.Empty + _G_RECORD);
        TB_VASOS_B.GAME_B(2, string.Empty + _G_VASOS);
        TB_CUBOS_B.GAME_B(3, string.Empty + _G_CUBITOS);

        TB_PUNTOS_2.GAME(1, string.Empty + _GAME2);
        TB_PAREJAS_2.GAME(6, string.Empty + _GAME2_parejas);
        TB_PUNTOS_2_B.GAME_B(1, string.Empty + _GAME2);
        TB_PAREJAS_2_B.GAME_B(6, string.Empty + _GAME2_parejas);
    }
    /// <summary>
    /// Clearing GAMEOVER first keeps TIME from calling this again on its next tick. Neither branch
    /// cancels invokes: game-1 callbacks idle on STOP, which lets continuarjuego resume the same
    /// run.
    /// </summary>
    public void gameoverjuego()
    {
        int _igame = IDGAME;
        STOP = true;
        BANNER_ADAPTER.sverbaner = true;
        GAMEOVER = false;
        if (_igame == 1)
        {
            StartCoroutine(cambiarpantalla(1));
            int count = VOLATIL_AQUI.gameObject.transform.childCount;
            // Walks children from last to first while destroying each one.
            for (int i = count - 1; i >= 0; i--)
            {
                Object.Destroy(VOLATIL_AQUI.gameObject.transform.GetChild(i).gameObject);
            }
        }

        if (_igame == 2)
        {
            // Strictly greater, so equalling the record does not count as a new record.
            if (W_parejas > PlayerPrefs.GetInt("G_RECORD2"))
            {
                PlayerPrefs.SetInt("G_RECORD2", W_parejas);
                BANNER_ADAPTER.sranking = 4;
                GO_RECORD2.SetActive(true);
            }
            else
            {
                BANNER_ADAPTER.sranking = 8;
                GO_RECORD2.SetActive(false);
            }
            TB_W_PAREJAS.GAME(8, string.Empty + W_parejas);
            TB_W_PAREJAS_B.GAME_B(8, string.Empty + W_parejas);
            TB_W_MEMOCOINS.GAME(4, string.Empty + W_ganado);
            TB_W_MEMOCOINS_B.GAME_B(4, string.Empty + W_ganado);
            // The back-button label comes from the GESTION_JS.IDIOM text table.
            TB_BACK.GAME(0, GESTION_JS.IDIOM[87]);
            StartCoroutine(cambiarpantalla(4));
            int count = VOLATIL_AQUI2.gameObject.transform.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                Object.Destroy(VOLATIL_AQUI2.gameObject.transform.GetChild(i).gameObject);
            }
        }
    }
    /// <summary>
    /// Unlike game over, this cancels every InvokeRepeating on this component, so a later
    /// cargarjuego1 or cargarjuego2 starts its timers fresh. Switching to screen 0 reloads records
    /// through cambiarpantalla. The two branches differ only in which container they clear.
    /// </summary>
    public void quitarjuego()
    {
        BANNER_ADAPTER.sverbaner = true;
        int count;
        if (IDGAME == 1)
        {
            CancelInvoke();
            STOP = true;
            StartCoroutine(cambiarpantalla(0));
            count = VOLATIL_AQUI.gameObject.transform.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                Object.Destroy(VOLATIL_AQUI.gameObject.transform.GetChild(i).gameObject);
            }
        }
        else
        {
            CancelInvoke();
            STOP = true;
            StartCoroutine(cambiarpantalla(0));
            count = VOLATIL_AQUI2.gameObject.transform.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                Object.Destroy(VOLATIL_AQUI2.gameObject.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Resumes an ice run after game over without restarting invokes, which kept repeating while
    /// STOP was set. Resetting D_CUBOS and D_camino restores full dispenser capacity. STOP stays
    /// true until cambiarpantalla(2) clears it 0.2 s later.
    /// </summary>
    public void continuarjuego()
    {
        BANNER_ADAPTER.sverbaner = false;
        STOP = true;
        D_CUBOS = 0;
        D_camino = 0;
        // When there is dirt, one speed step is removed and the dirt is halved. For example,
        // suciedad 40 and VELOCIDAD 4.2 become 20 and 3.2. A clean run keeps its speed.
        if (GAME_SCORE.suciedad != 0)
        {
            VELOCIDAD -= 1;
            GAME_SCORE.suciedad /= 2;
            GAME_SCORE.cambiarsuciedad();
        }

        StartCoroutine(cambiarpantalla(2));
    }

    /// <summary>
    /// IDGAME is set before mostrarpause so the game-1 pause panel is the one hidden. Score bars
    /// are refreshed only when points are non-zero, and dirt only when there is some.
    /// </summary>
    public void cargarjuego1()
    {
        IDGAME = 1;
        mostrarpause(false);
        CARTEL_GAME.anuncio = false;

        STOP = false;
        temVELOCIDAD = 2.5f;
        VELOCIDAD = 2.5f;
        D_TIME = 0;
        GAME_SCORE.tramo = 0;
        GAME_SCORE.restar = 0;
        D_CUBOS = 0;
        D_camino = 0;
        GAME_SCORE.COLOR_TERMOMETRO = 0;
        cubitostemp = 0;
        memotemp = 0;
        vasostemp = 0;
        if (GAME_SCORE.puntos != 0)
        {
            GAME_SCORE.puntos = 0;
            GAME_SCORE.cambiarbarra();
            GAME_SCORE.llenarbarra(-1);
        }
        if (GAME_SCORE.suciedad != 0)
        {
            GAME_SCORE.suciedad = 0;
            GAME_SCORE.cambiarsuciedad();
        }
        // The belt runs every 0.003 s and the clock each second. The first cup comes at once and
        // later cups are rescheduled by VASOS itself. The dispenser is polled every 0.08 s. All
        // keep running until quitarjuego cancels them.
        InvokeRepeating("CINTA", 0, 0.003f);
        InvokeRepeating("TIME", 0, 1.0f);
        InvokeRepeating("VASOS", 0, 1);
        StartCoroutine(cambiarpantalla(2));
        InvokeRepeating("ICE", 0, 0.08f);
        GAME_LED_M.numero = GAME_SCORE.p_recibidos[0];
    }

    /// <summary>
    /// Resets score and coins and sets NIVEL to 0 before the first board. The screen switch happens
    /// at once, while the board appears after CARGAREMEMOMEMO's 0.2 s wait.
    /// </summary>
    public void cargarjuego2()
    {
        W_parejas = 0;
        W_ganado = 0;
        NIVEL = 0;
        mispuntos();
        IDGAME = 2;
        mostrarpause(false);

        STOP = false;
        StartCoroutine(CARGAREMEMOMEMO());
        StartCoroutine(cambiarpantalla(3));

    }
    /// <summary>
    /// Deals the next board: each level adds two pairs (8 tiles at NIVEL 1, up to 48), four
    /// seconds per tile and NIVEL coins for clearing it. Tiles start face down (180) and are
    /// named FICHA_tile-icon for touchficha.
    /// </summary>
    public IEnumerator CARGAREMEMOMEMO()
    {
        yield return new WaitForSeconds(0.2f);
        NIVEL++;
        // Worked values: NIVEL 10 gives 44 tiles, and NIVEL 11 or higher gives 48, the array size.
        fichas = NIVEL < 11 ? 4 + 4 * NIVEL : 48;
        pareja = fichas / 2;
        segundos = fichas * 4;
        ganas = NIVEL;
        // Six columns are used only above 24 tiles, which first happens at NIVEL 6 with 28; NIVEL
        // 5 gives 24 tiles in four columns. Scale 4/6 keeps the wider grid near the same width.
        int columnas = fichas > 24 ? 6 : 4;
        scale = 4f / columnas;
        int[] iconos = new int[fichas];
        // Fills icons as 0,0,1,1,2,2,…, so each icon appears exactly twice before the shuffle.
        for (int i = 0; i < fichas; i++) iconos[i] = i / 2;
        iconos = shuffle(iconos);
        // Clears any selection left over from the previous board.
        tocada1 = tocada2 = icono1 = icono2 = -1;
        mostrar1 = mostrar2 = false;
        for (int i = 0; i < fichas; i++)
        {
            // Subtracting (columnas-1)/2 centres the grid. With four columns and scale 1, x runs
            // from -1.8 to 1.8 in steps of 1.2, and rows step down from y 5.
            FICHA_VECTOR[i] = new Vector3((i % columnas - (columnas - 1) / 2f) * 1.2f * scale, 5 - (i / columnas) * 1.2f * scale, 0);
            FICHA_ARRAY[i] = (GameObject)Object.Instantiate(PF_FICHA, Vector3.zero, Quaternion.Euler(0, 180, 0));
            FICHA_ARRAY[i].name = "FICHA_" + i + "-" + iconos[i];
            FICHA_ARRAY[i].transform.parent = VOLATIL_AQUI2.transform;
            FICHA_ARRAY[i].transform.localPosition = FICHA_VECTOR[i];
            FICHA_ARRAY[i].transform.localScale = new Vector3(scale, scale, scale);
            ID_FICHA[i] = 1;
        }
        TB_PAREJAS.GAME(8, "0/" + fichas / 2);
        TB_PAREJAS_B.GAME_B(8, "0/" + fichas / 2);
        TB_GANAS.GAME(4, string.Empty + ganas);
        TB_GANAS_B.GAME_B(4, string.Empty + ganas);
        // Cancels first so only one clock runs across successive levels.
        CancelInvoke("CRONOMETRO");
        InvokeRepeating("CRONOMETRO", 0, 1);
    }
    /// <summary>
    /// Shows the value and then decrements it. Starting at 32, it shows 32 down to 0 over 33 ticks
    /// and reaches -1; the next tick ends the game and moves it to -2, which neither branch
    /// matches, so game over fires once. When all pairs are found at -1, nothing happens. Counting
    /// freezes while paused, but the end check does not.
    /// </summary>
    public void CRONOMETRO()
    {
        if (segundos == -1 && pareja != 0)
        {
            segundos--;
            gameoverjuego();
        }

        else if (segundos >= 0 && ENPAUSE == false)
        {
            TB_TIME.GAME(7, string.Empty + segundos);
            TB_TIME_B.GAME_B(7, string.Empty + segundos);
            segundos--;
        }
    }
    /// <summary>
    /// Static, and it only records the selection; Update starts the animations. The id splits on
    /// '-' into a tile index and an icon. Matched tiles are ignored. The first touch fills tocada1,
    /// and a touch on a different tile fills tocada2. Further touches are ignored until ocultar
    /// clears both.
    /// </summary>
    public static void touchficha(string ids)
    {
        if (ENPAUSE != true)
        {

            string[] strings = ids.Split('-');
            print("split_ficha " + ID_FICHA[UnityBuiltins.parseInt(strings[0])]);
            if (ID_FICHA[UnityBuiltins.parseInt(strings[0])] == 1)
            {
                print("mostrarficha 1 " + tocada1);
                if (tocada1 == -1)
                {
                    tocada1 = UnityBuiltins.parseInt(strings[0]);
                    icono1 = UnityBuiltins.parseInt(strings[1]);
                    print("mostrarficha 2");
                }
                else if (tocada2 == -1 && UnityBuiltins.parseInt(strings[0]) != tocada1)
                {
                    tocada2 = UnityBuiltins.parseInt(strings[0]);
                    icono2 = UnityBuiltins.parseInt(strings[1]);

                }
            }
        }

    }
    /// <summary>
    /// Face-up flip. w rises by 0.035, giving 29 steps of at least 0.01 s each, while the tile
    /// grows to 1.15× and turns y from 180 to 360. A set STOP aborts the flip, except that a pause
    /// still completes it. Completion disables the collider, so a face-up tile cannot be picked
    /// again, and snaps y to 0. Only the second flip (ultima) starts ocultar.
    /// </summary>
    public IEnumerator mostrarficha(int id_ficha, bool ultima)
    {
        print("mostrarficha1");
        sound.sonidosologame(2);

        float w = 0;
        while (w < 1)
        {
            yield return new WaitForSeconds(0.01f);
            if (STOP == true) break;
            FICHA_ARRAY[id_ficha].transform.localScale = Vector3.Lerp(new Vector3(scale, scale, scale), new Vector3(scale * 1.15f, scale * 1.15f, scale * 1.15f), w);
            Quaternion rotation = FICHA_ARRAY[id_ficha].transform.localRotation;
            Vector3 eulerAngles = rotation.eulerAngles;
            eulerAngles.y = Mathf.Lerp(180, 360, w);
            rotation.eulerAngles = eulerAngles;
            FICHA_ARRAY[id_ficha].transform.localRotation = rotation;
            w += 0.035f;
        }
        if (STOP == false || ENPAUSE == true)
        {
            BoxCollider box = (BoxCollider)FICHA_ARRAY[id_ficha].gameObject.GetComponent(typeof(BoxCollider));
            box.enabled = false;
            {
                Quaternion rotation = FICHA_ARRAY[id_ficha].transform.rotation;
                Vector3 eulerAngles = rotation.eulerAngles;
                eulerAngles.y = 0;
                rotation.eulerAngles = eulerAngles;
                FICHA_ARRAY[id_ficha].transform.rotation = rotation;

            }
            if (tocada2 != -1) if (ultima) StartCoroutine(ocultar());
        }

    }
    /// <summary>
    /// Shows the current W_parejas score on both score labels.
    /// </summary>
    public void mispuntos()
    {
        TB_PUNTAZOS_2.GAME(9, string.Empty + W_parejas);
        TB_PUNTAZOS_2_B.GAME_B(9, string.Empty + W_parejas);
    }
    /// <summary>
    /// Copies the selection and clears it, together with the mostrar flags, at once, so the next
    /// pair can be chosen while this pair animates.
    /// </summary>
    public IEnumerator ocultar()
    {
        int tocada1temp = tocada1;
        int tocada2temp = tocada2;
        int icono1temp = icono1;
        int icono2temp = icono2;
        icono1 = -1;
        icono2 = -1;
        tocada1 = -1;
        tocada2 = -1;
        mostrar1 = false;
        mostrar2 = false;
        // Equal icons mean a match. The persistent G_parejas total goes up by 1, the score by
        // NIVEL, and the counter label shows matched/total.
        if (icono1temp == icono2temp)
        {
            PlayerPrefs.SetInt("G_parejas", PlayerPrefs.GetInt("G_parejas") + 1);
            W_parejas += 1 * NIVEL;
            mispuntos();
            pareja--;
            TB_PAREJAS.GAME(8, (fichas / 2 - pareja) + "/" + fichas / 2);
            TB_PAREJAS_B.GAME_B(8, (fichas / 2 - pareja) + "/" + fichas / 2);
            yield return new WaitForSeconds(0.25f);
            // Marked as matched after the 0.25 s pause; mostrarficha has already disabled their
            // colliders.
            ID_FICHA[tocada1temp] = 0;
            ID_FICHA[tocada2temp] = 0;

            sound.sonidosologame(47);

            float r = 0;
            while (r < 1)
            {
                yield return new WaitForSeconds(0.01f);


                if (STOP == true || tocada1temp == -1 || tocada2temp == -1) break;
                FICHA_ARRAY[tocada1temp].transform.localScale = Vector3.Lerp(new Vector3(scale * 1.15f, scale * 1.15f, scale * 1.15f), new Vector3(scale, scale, scale), r);
                FICHA_ARRAY[tocada2temp].transform.localScale = Vector3.Lerp(new Vector3(scale * 1.15f, scale * 1.15f, scale * 1.15f), new Vector3(scale, scale, scale), r);
                r += 0.035f;
            }
            if (STOP == false || ENPAUSE == true)
            {

                FICHA_ARRAY[tocada1temp].transform.localScale = new Vector3(scale, scale, scale);
                FICHA_ARRAY[tocada2temp].transform.localScale = new Vector3(scale, scale, scale);
            }

            if (pareja == 0)
            {
                // The bonus uses integer division: 15 seconds left at NIVEL 3 adds 7*3 = 21. It is
                // taken before the 2 s wait, while CRONOMETRO keeps ticking.
                W_parejas += (segundos / 2) * NIVEL;
                mispuntos();
                W_ganado = (int)(W_ganado + ganas);
                VAR_STATIC.MEMOCOIN = (int)(VAR_STATIC.MEMOCOIN + ganas);
                float j = 0;
                yield return new WaitForSeconds(2);
                sound.sonidosologame(9);
                sound.sonidosologame(6);


                // Each step moves every tile toward world point (6,-3.5,0) by a growing factor j,
                // so the tiles accelerate. The first step with j>1 destroys all tiles and sets j
                // to 2 to end the loop. STOP ends the loop early unless the game is paused.
                while (j < 2)
                {
                    yield return new WaitForSeconds(0.035f);
                    if (STOP == true && ENPAUSE == false) break;
                    for (int i = 0; i < fichas; i++)
                    {
                        if (j > 1)
                        {
                            j = 2;
                            Object.Destroy(FICHA_ARRAY[i].gameObject);
                        }
                        else FICHA_ARRAY[i].transform.position = Vector3.Lerp(FICHA_ARRAY[i].transform.position, new Vector3(6, -3.5f, 0), j);
                    }

                    j += 0.035f;
                }
                StartCoroutine(CARGAREMEMOMEMO());

            }

        }
        else
        {
            // Mismatch. After 0.5 s, both tiles turn y from 0 to 180 and shrink. Then their
            // colliders are re-enabled, y is snapped to 180 (face down) and scale is reset, so
            // both can be picked again.
            yield return new WaitForSeconds(0.5f);
            sound.sonidosologame(24);

            float r = 0;
            while (r < 1)
            {
                yield return new WaitForSeconds(0.01f);
                if (STOP == true || tocada1temp == -1 || (tocada2temp == -1 && ENPAUSE != true)) break;
                FICHA_ARRAY[tocada1temp].transform.localScale = Vector3.Lerp(new Vector3(scale * 1.15f, scale * 1.15f, scale * 1.15f), new Vector3(scale, scale, scale), r);
                FICHA_ARRAY[tocada2temp].transform.localScale = Vector3.Lerp(new Vector3(scale * 1.15f, scale * 1.15f, scale * 1.15f), new Vector3(scale, scale, scale), r);
                Quaternion rotation1 = FICHA_ARRAY[tocada1temp].transform.rotation;
                Vector3 eulerAngles = rotation1.eulerAngles;
                eulerAngles.y = Mathf.Lerp(0, 180, r);
                rotation1.eulerAngles = eulerAngles;
                FICHA_ARRAY[tocada1temp].transform.rotation = rotation1;

                Quaternion rotation2 = FICHA_ARRAY[tocada2temp].transform.rotation;
                Vector3 eulerAngles2 = rotation2.eulerAngles;
                eulerAngles2.y = Mathf.Lerp(0, 180, r);
                rotation2.eulerAngles = eulerAngles2;
                FICHA_ARRAY[tocada2temp].transform.rotation = rotation2;
                r += 0.035f;
            }
            if ((tocada1temp != -1 || tocada2temp != -1) && (STOP == false || ENPAUSE == true))
            {
                BoxCollider box = (BoxCollider)FICHA_ARRAY[tocada1temp].gameObject.GetComponent(typeof(BoxCollider));
                box.enabled = true;
                BoxCollider box2 = (BoxCollider)FICHA_ARRAY[tocada2temp].gameObject.GetComponent(typeof(BoxCollider));
                box2.enabled = true;
                {
                    Quaternion rotation2 = FICHA_ARRAY[tocada2temp].transform.rotation;
                    Vector3 eulerAngles2 = rotation2.eulerAngles;
                    eulerAngles2.y = 180;
                    rotation2.eulerAngles = eulerAngles2;
                    FICHA_ARRAY[tocada2temp].transform.rotation = rotation2;

                    {

                        Quaternion rotation1 = FICHA_ARRAY[tocada1temp].transform.rotation;
                        Vector3 eulerAngles4 = rotation1.eulerAngles;
                        eulerAngles4.y = 180;
                        rotation1.eulerAngles = eulerAngles4;
                        FICHA_ARRAY[tocada1temp].transform.rotation = rotation1;
                    }
                }
                FICHA_ARRAY[tocada1temp].transform.localScale = new Vector3(scale, scale, scale);
                FICHA_ARRAY[tocada2temp].transform.localScale = new Vector3(scale, scale, scale);
            }

        }
    }
    /// <summary>
    /// In-place Fisher–Yates shuffle. The body picks j in 0..i-1, then the step part decrements i
    /// and swaps array[i] with array[j], so each position from the last down is swapped with a
    /// random index at or below it. The initial j is never used, and an empty array is returned
    /// unchanged.
    /// </summary>
    public int[] shuffle(int[] array)
    {
        for (int i = array.Length, j = array.Length, n = array.Length; i > 0; i--, n = array[i], array[i] = array[j], array[j] = n)
        {
            j = Mathf.FloorToInt(UnityEngine.Random.Range(0, i));
        }
        return array;
    }

    /// <summary>
    /// Bridges the static selection from touchficha to coroutines on this instance. The mostrar
    /// flags make each selection start one flip, and the second flip gets ultima true so it can
    /// launch ocultar.
    /// </summary>
    public void Update()
    {
        if (tocada1 != -1 && mostrar1 == false)
        {
            mostrar1 = true;
            StartCoroutine(mostrarficha(tocada1, false));

        }
        if (tocada2 != -1 && mostrar2 == false)
        {
            mostrar2 = true;
            StartCoroutine(mostrarficha(tocada2, true));
        }
        // Mirrors the static speed into the instance field every frame.
        temVELOCIDAD = VELOCIDAD;
    }

    //-------------------------------------------
    public IEnumerator cambiarpantalla(int nuevo)
    {
        // Activates the new screen before hiding the old one, then records it. Screen 0 reloads
        // records, screen 2 waits 0.2 s before setting STOP false, and screen 1 shows the end
        // card.
        GAME_ICE.print("cargando " + nuevo);
        GO_GAME[nuevo].SetActive(true);
        GO_GAME[status].SetActive(false);
        status = nuevo;
        if (nuevo == 0) cargardatos();
        if (nuevo == 2)
        {
            yield return new WaitForSeconds(0.2f);
            STOP = false;
        }
        if (nuevo == 1) CARTEL_GAME.mostrarcartel();
    }

    //-------------------------------------------VASOS
    public void VASOS()
    {
        // Random.Range with ints excludes the maximum, so cups come from indices 0..7, and
        // Range(0,0) always yields rotation 0.
        if (STOP == false)
        {
            TEMP_VASO = (GameObject)Object.Instantiate(
                  PF_VASO[UnityEngine.Random.Range(0, 8)],
                  new Vector2(0, 0), Quaternion.Euler(new Vector3(0, 0, UnityEngine.Random.Range(0, 0)))
                );
            TEMP_VASO.transform.parent = VOLATIL_AQUI.transform;
            TEMP_VASO.transform.localPosition = new Vector2(4, -3.5f);
            CancelInvoke("VASOS");
            // Reschedules the next cup after 5 - VELOCIDAD/r seconds, with r between 1.5 and 1.8.
            // At speed 2.5 the gap is 3.33–3.61 s; at 6 it is 1.0–1.67 s. The repeat rate of 1
            // matters only when a call finds STOP set: it then skips rescheduling and retries
            // every second.
            InvokeRepeating("VASOS", 5 - VELOCIDAD / UnityEngine.Random.Range(1.5f, 1.8f), 1);
        }
    }
    //-------------------------------------------VASOS
    //-------------------------------------------ICE
    public void ICE()
    {
        // Cubes spawn while D_CUBOS < 100 - (suciedad + D_camino). For example, suciedad 20 and
        // D_camino 10 allow 70 cubes. At suciedad 100 no cube spawns.
        if (STOP == false)
        {
            if (INPUT_A.pulsando_ice == true)
            {
                // Dispenser start effects play once per press, and only if capacity is left.
                if (!off && !(D_CUBOS >= -(GAME_SCORE.suciedad + D_camino) + 100))
                {
                    sound.sonidosologame(33);
                    off = true;
                    DISPENSADOR_ON.SetActive(true);
                    StartCoroutine(sound.sonidomotor(true));
                }


                if (GAME_SCORE.suciedad != 100 && !(D_CUBOS >= -(GAME_SCORE.suciedad + D_camino) + 100))
                {
                    D_CUBOS++;
                    // Random.Range(0, 4) gives 0..3, so desvio is -2..1 divided by 50, a horizontal
                    // jitter of -0.04 to 0.02.
                    desvio = UnityEngine.Random.Range(0, 4) - 2;
                    desvio = desvio / 50;
                    TEMP_ICE = (GameObject)Object.Instantiate(
                  PF_ICE[UnityEngine.Random.Range(0, 3)],
                  new Vector2(0, 0), Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))
                );
                TEMP_ICE.transform.parent = VOLATIL_AQUI.transform;
                TEMP_ICE.name = "CUBITO";
                TEMP_ICE.transform.localPosition = new Vector2(desvio, 2.55f);
                }
            }
            else if (off == true)
            {
                GAME_ICE.print("icee");
                sound.sonidosologame(34);
                sound.pararmotor();
                StartCoroutine(sound.sonidomotor(false));
                off = false;
                DISPENSADOR_ON.SetActive(false);
            }
        }
    }
    //-------------------------------------------ICE
    //-------------------------------------------TIME
    public void TIME()
    {
        // While running, this adds one second to the persistent G_SEGUNDOS total. Speed grows by
        // 0.015 per second below 5, plus another 0.015 above 1000 points while below 6. At the
        // single rate, going from 2.5 to 5 takes about 167 s.
        if (STOP == false)
        {
            PlayerPrefs.SetInt("G_SEGUNDOS", PlayerPrefs.GetInt("G_SEGUNDOS") + 1);
            D_TIME++;
            if (GAME_SCORE.puntos > 1000 && VELOCIDAD < 6) VELOCIDAD += 0.015f;

            if (VELOCIDAD < 5) VELOCIDAD += 0.015f;
        }
        else if (GAMEOVER == true) gameoverjuego();
    }
    /// <summary>
    /// Each call advances the phase by 0.006*VELOCIDAD. At speed 2.5 that is 0.015, about 67 calls
    /// per cycle, moving x from 0.4 to 0 before wrapping. Calls do nothing while timeScale is 0.
    /// Mathf.Lerp clamps its factor, so an overshoot past 1 reads as x 0 until the wrap.
    /// </summary>
    public void CINTA()
    {
        if (Time.timeScale != 0)
        {
            i += 0.006f * VELOCIDAD;
            float x_cinta = Mathf.Lerp(0.4f, 0, i);
            Vector3 posicion = O_CINTA.transform.localPosition;
            posicion.x = x_cinta;
            O_CINTA.transform.localPosition = posicion;
            if (i > 1)
                i -= 1;
        }
    }
}
