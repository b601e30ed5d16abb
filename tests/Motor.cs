/*
 * Shared test helpers that step the host frame by frame at 30 frames a second and fail as soon as
 * a step records an exception. They also load scenes, send button messages and taps, and build
 * bare objects with one component or a sphere collider.
 */
using UnityEngine;
using Xunit;

static class Motor
{
    public const float Paso = 1 / 30f;

    public static void Corre(float segundos)
    {
        // Seconds become a rounded frame count: 0.5 s is 15 frames, and 0.45 s gives 13.5, which
        // Math.Round takes to the even 14.
        for (int i = 0; i < Frames(segundos / Paso); i++) Host.Frame(Paso);
        Assert.Empty(Host.Exceptions);
    }

    static int Frames(float f) { return (int)System.Math.Round(f); }

    public static void Escena(string nombre)
    {
        Host.Reset();
        Scenes.Register();
        Host.LoadScene(nombre);
        Corre(Paso);
    }

    /// <summary>
    /// Area and difficulty go into PlayerPrefs before Play_Game loads, and two frames run before
    /// the GameManager is looked up.
    /// </summary>
    public static GameManager Juego(int area = 1, int dificultad = 1)
    {
        Host.Reset();
        Scenes.Register();
        PlayerPrefs.SetInt("area", area);
        PlayerPrefs.SetInt("Dificultad", dificultad);
        Host.LoadScene("Play_Game");
        Corre(2 * Paso);
        return GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    public static void Pulsa(string nombre, string metodo, object argumento)
    {
        Host.Frame(Paso, () => GameObject.Find(nombre).SendMessage(metodo, argumento));
        Assert.Empty(Host.Exceptions);
    }

    public static void Click(string nombre)
    {
        Host.Frame(Paso, () => GameObject.Find(nombre).SendMessage("OnMouseDown"));
        Assert.Empty(Host.Exceptions);
    }

    public static T Pon<T>(string nombre, float x = 0, float y = 0, float z = 0) where T : Component
    {
        var g = new GameObject(nombre);
        g.transform.position = new Vector3(x, y, z);
        return g.AddComponent<T>();
    }

    public static SphereCollider Esfera(GameObject g, float radio, bool trigger)
    {
        var c = g.AddComponent<SphereCollider>();
        c.radius = radio;
        c.isTrigger = trigger;
        return c;
    }
}
