/*
 * Loads the saved "Musica" value into the slider at start, then every frame applies the slider to
 * the global listener volume and saves it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Volumen : MonoBehaviour
{
    public Slider deslizador;
    public float valor;
    public GameObject MM;


    void Start()
    {
        deslizador.value = PlayerPrefs.GetFloat("Musica");
    }

    // Update is called once per frame
    void Update ()
    {
        valor = deslizador.value;
        AudioListener.volume = valor;
        PlayerPrefs.SetFloat("Musica", valor);
        MM_Java_UI_Listener ScJava = (MM_Java_UI_Listener)MM.GetComponent(typeof(MM_Java_UI_Listener));
        // A zero value leaves volumenOriginal at the last nonzero level.
        if (valor > 0) ScJava.volumenOriginal = PlayerPrefs.GetFloat("Musica");

    }

}
