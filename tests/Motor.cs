using UnityEngine;
using Xunit;

static class Motor
{
    public const float Paso = 1 / 30f;

    public static void Corre(float segundos)
    {
        for (int i = 0; i < Frames(segundos / Paso); i++) Host.Frame(Paso);
        Assert.Empty(Host.Exceptions);
    }

    static int Frames(float f) { return (int)System.Math.Round(f); }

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
