/*
 * Runs one enemy wave and hands off to the next wave object in a chain. Update turns each
 * GameStarted trigger into one Instanciador run. Each run spawns one Enemigo1_1 at Spline_1, waits
 * IntervaloOleada1_1 and sets GameStarted again, so spawning loops until the count reaches zero or
 * the GameManager reports a win or loss. It then shows the next wave's icon, waits
 * IntervaloNextOleada, and either ends the game or activates and starts Siguiente_Oleada.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Test_oleada_X : MonoBehaviour
{
    public bool GameStarted =false;
    public Transform Spline_1;

    public GameObject managerJuego;
    public int Oleada1_1Cantidad;
    public Transform Enemigo1_1;
    public float IntervaloOleada1_1;
    public float IntervaloNextOleada;

    public bool Esta_Oleada_Tierra;
    public bool Esta_Oleada_Aire;
    public bool FinOleada1_1 = false;
    public bool SoyPrimeraOleada;
    public bool SoyUltimaOleada;
    public GameObject Siguiente_Oleada;
    public bool Siguiente_Oleada_Tierra;
    public bool Siguiente_Oleada_Aire;
    public GameObject UI_Tierra;
    public GameObject UI_Aire;
    public Sprite graf_Tierra;
    public Sprite graf_Aire;
    public Image ImagenTierra;
    public Image ImagenAire;

    /// <summary>
    /// Ensures the PlayerPrefs start flag is read and consumed at most once per instance.
    /// </summary>
    bool unasolavez = false;
    /// <summary>
    /// Guards the end-of-wave branch so the icon switch and hand-off run once, even though
    /// Instanciador keeps being restarted.
    /// </summary>
    bool doonce = false;

    public virtual void Start()
    {
        managerJuego = GameObject.Find("GameManager");

        ImagenTierra = UI_Tierra.GetComponent<Image>();
        ImagenAire = UI_Aire.GetComponent<Image>();

        // Only the first wave sets the starting icon; later waves get theirs from the previous
        // wave's end-of-wave branch.
        if (Esta_Oleada_Tierra == true && SoyPrimeraOleada == true)
        {
            UI_Tierra.SetActive(true);
            UI_Aire.SetActive(false);

        }

        if (Esta_Oleada_Aire == true && SoyPrimeraOleada == true)
        {
            UI_Tierra.SetActive(false);
            UI_Aire.SetActive(true);

        }
    }

    public virtual void Update()
    {

        var empezar = PlayerPrefs.GetInt("GameStarted");

        if (unasolavez == false)
        {
            if (empezar == 1)
            {
                GameStarted = true;
                // Reset to 0 so a wave activated later does not start from the key; chained waves
                // are started through GameStarted instead.
                PlayerPrefs.SetInt("GameStarted", 0);

                unasolavez = true;
            }
        }

        if (GameStarted == true)
        {
            StartCoroutine(Instanciador());

            // Cleared at once so each trigger starts exactly one coroutine; Instanciador sets it
            // again after its wait.
            GameStarted = false;
        }
    }

    public virtual IEnumerator Instanciador()
    {
        if (Oleada1_1Cantidad >= 1)
        {
            if (managerJuego.GetComponent<GameManager>().ImLooser == false &&
            managerJuego.GetComponent<GameManager>().ImWinner == false)
            {
                Instantiate(Enemigo1_1, Spline_1.position, Spline_1.rotation);
                Oleada1_1Cantidad--;

                yield return new WaitForSeconds(IntervaloOleada1_1);
                GameStarted = true;
            }
        }
        else if (FinOleada1_1 == false && doonce == false)
        {
            doonce = true;

            if (Siguiente_Oleada_Tierra == true)
            {
                UI_Tierra.SetActive(true);
                UI_Aire.SetActive(false);
            }

            if (Siguiente_Oleada_Aire == true)
            {
                UI_Tierra.SetActive(false);
                UI_Aire.SetActive(true);
            }

            // Checked last, so on the final wave both icons end up hidden whatever the next-wave
            // flags say.
            if (SoyUltimaOleada == true)
            {
                UI_Tierra.SetActive(false);
                UI_Aire.SetActive(false);
            }

            yield return new WaitForSeconds(IntervaloNextOleada);
            FinOleada1_1 = true;

            if (Siguiente_Oleada == null && SoyUltimaOleada == true)
            {
                Debug.Log("se acabo el juego");
                managerJuego.GetComponent<GameManager>().GameFinished = true;
            }

            if (Siguiente_Oleada)
            {
                managerJuego.GetComponent<GameManager>().Oleada += 1;
                Siguiente_Oleada.SetActive(true);
                Siguiente_Oleada.GetComponent<Test_oleada_X>().GameStarted = true;
                GameStarted = true;
            }
        }
    }

    public virtual void Main()
    {
    }
}
