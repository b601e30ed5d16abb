/*
 * Exercises enemies and the defended base in the Play_Game scene. It covers the enemy info panel,
 * damage reduced by armour and resistance, rewards paid once per death, the spawns left by worm,
 * portal and transport enemies, and the base losing health as walkers reach it. Damage is applied
 * by setting the enemy's attack fields directly with Hiere rather than by firing a tower, and the
 * tower from Torre only serves as the credited killer. Hasta and Verde are shared waits and colour
 * checks. Money is expected to start at 120 before any reward.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class EnemyTests
{
    static Transform Prefab(string oleada)
    {
        // Host.Objects gives the objects with this name; the first wave object's Enemigo1_1 prefab
        // is the enemy used throughout.
        return Host.Objects(oleada)[0].GetComponent<Test_oleada_X>().Enemigo1_1;
    }

    static Enemigo Nuevo(string oleada, float x)
    {
        return Object.Instantiate(Prefab(oleada), new Vector3(x, 0, 0), Quaternion.identity).GetComponent<Enemigo>();
    }

    static UI_Torretas Torre()
    {
        var listener = GameObject.Find("Java_UI_listener").GetComponent<Java_UI_Listener>();
        // The listener's Torre_1 prefab is placed far to the left at x = -30; the UI_Torretas
        // looked up by the name Torreta_1 is the one credited with kills and XP.
        Object.Instantiate(listener.Torre_1, new Vector3(-30, 0, 0), Quaternion.identity);
        return GameObject.Find("Torreta_1").GetComponent<UI_Torretas>();
    }

    static void Hiere(Enemigo e, UI_Torretas torre, float danyo, string tipo = "Balas")
    {
        e.TorreMatadora = torre.gameObject;
        e.Danyo = danyo;
        typeof(Enemigo).GetField("DanyoTipo" + tipo).SetValue(e, true);
        e.BajoAtake = true;
    }

    static void Hasta(Func<bool> condicion, float maximo)
    {
        for (float t = 0; !condicion(); t += Motor.Paso)
        {
            Assert.True(t < maximo);
            Motor.Corre(Motor.Paso);
        }
    }

    static void Verde(GameObject barra, float t)
    {
        var color = barra.GetComponent<Renderer>().material.color;
        Assert.Equal(1 - t, color.r, 3);
        Assert.Equal(t, color.g, 3);
    }

    [Fact]
    public void EnemyShowsItsPanelTakesHitsAndPaysOnceForItsDeath()
    {
        var gm = Motor.Juego();
        var torre = Torre();
        // A fixed seed makes the scene's random choices repeat between runs.
        UnityEngine.Random.InitState(14);
        var e = Nuevo("Oleada_1", 30);
        // Distinct resistances from 1 to 6 let each info text be matched to its own field.
        e.ResistenciaBalas = 1; e.ResistenciaElectrica = 2; e.ResistenciaQuimica = 3;
        e.ResistenciaImpacto = 4; e.ResistenciaFuego = 5; e.ResistenciaExplosivo = 6;
        Motor.Corre(Motor.Paso);

        // Tapping the enemy opens the info panel and fills the type and the six resistance texts
        // in the order of textos.
        Motor.Click("Enemigo_Tierra(Clone)");
        Assert.Equal(1, GameObject.Find("Panel_Info").GetComponent<Animator>().GetInteger("Enemy_clicked"));
        Assert.Equal("Caminante", GameObject.Find("Creature_Type").GetComponent<Text>().text);
        var textos = new[] { "Balas", "Rayo", "Quimico", "Impacto", "Fuego", "Explosion" };
        for (int i = 0; i < 6; i++)
            Assert.Equal("" + (i + 1), GameObject.Find("Damage_" + textos[i] + "_Text").GetComponent<Text>().text);
        var vida = GameObject.Find("Vida_Slider").GetComponent<Slider>();
        Assert.Equal(60, vida.value);

        // With a bullet resistance of 1, the 21-point hit is expected to remove 20, taking health
        // from 60 to 40; the slider and the bar colour follow.
        Hiere(e, torre, 21);
        Motor.Corre(Motor.Paso);
        Assert.Equal(40, e.Vida);
        Assert.Equal(40, vida.value);
        Verde(GameObject.Find("Barra"), 40 / 60f);
        Assert.False(e.FxDeath.activeSelf);
        // The second hit leaves 20 health and turns the death effect on, but the tower gets no XP
        // yet.
        Hiere(e, torre, 21);
        Motor.Corre(Motor.Paso);
        Assert.True(e.FxDeath.activeSelf);
        Assert.Equal(0, torre.MiXp);

        // The third hit reaches zero and pays once: 5 XP and one kill to the tower, 10 money (120
        // to 130), 10 earned, 200 score, and a coin dropped at the enemy's position.
        Hiere(e, torre, 21);
        Motor.Corre(Motor.Paso);
        Assert.Equal(5, torre.MiXp);
        Assert.Equal(1, torre.ObjetivosAbatidos);
        Assert.Equal(130, gm.Dinero);
        Assert.Equal(10, gm.EarnedDinero);
        Assert.Equal(200, gm.Score);
        Assert.Equal(e.transform.position, GameObject.Find("Moneda(Clone)").transform.position);
        var etiqueta = GameObject.Find("Quad_number");
        // The money label reads 10 $ and rises 3 units a second from y = 3, so it is at 3.6 after
        // 0.2 s.
        Motor.Corre(0.2f);
        Assert.Equal("10 $", etiqueta.GetComponent<TextMesh>().text);
        Assert.Equal(3 + 3 * 0.2f, etiqueta.transform.position.y, 3);

        // A hit after death must change no reward; the enemy still exists after one frame and is
        // destroyed within 0.1 s, while the label outlives it.
        Hiere(e, torre, 21);
        Motor.Corre(Motor.Paso);
        Assert.True(e);
        Assert.Equal(130, gm.Dinero);
        Assert.Equal(10, gm.EarnedDinero);
        Assert.Equal(200, gm.Score);
        Assert.Equal(5, torre.MiXp);
        Assert.Equal(1, torre.ObjetivosAbatidos);
        Motor.Corre(0.1f);
        Assert.False(e);
        Assert.True(etiqueta);
    }

    /// <summary>
    /// Expected loss is damage minus armour minus the resistance of the hit's type. For example, 20
    /// - 2 - 3 = 15 leaves 45 of 60, 12.5 - 1 - 0.5 = 11 leaves 49, and 6 - 2 - 3 = 1 leaves 59. A
    /// remainder of 0.5 is expected to leave health at 60.
    /// </summary>
    [Theory]
    [InlineData("Balas", "Balas", 20, 2, 3, 45)]
    [InlineData("Explosivo", "Explosivo", 20, 2, 3, 45)]
    [InlineData("Fuego", "Fuego", 20, 0, 5, 45)]
    [InlineData("Quimico", "Quimica", 20, 5, 0, 45)]
    [InlineData("Electrico", "Electrica", 12.5f, 1, 0.5f, 49)]
    [InlineData("Impacto", "Impacto", 6, 2, 3, 59)]
    [InlineData("Impacto", "Impacto", 5.5f, 2, 3, 60)]
    public void HitLosesArmourAndTheResistanceOfItsType(string tipo, string resistencia, float danyo, float armadura, float valor, float vidaFinal)
    {
        Motor.Juego();
        var torre = Torre();
        var e = Nuevo("Oleada_1", 30);
        // Every other resistance is set to 100, so only the one named by resistencia can give the
        // expected health. The pairs map damage names to resistance names, such as Quimico to
        // Quimica and Electrico to Electrica.
        foreach (var r in new[] { "Balas", "Explosivo", "Fuego", "Quimica", "Electrica", "Impacto" })
            typeof(Enemigo).GetField("Resistencia" + r).SetValue(e, 100f);
        typeof(Enemigo).GetField("Resistencia" + resistencia).SetValue(e, valor);
        e.Armadura = armadura;
        Motor.Corre(Motor.Paso);

        Hiere(e, torre, danyo, tipo);
        Motor.Corre(Motor.Paso);

        Assert.Equal(vidaFinal, e.Vida);
    }

    [Fact]
    public void DeathAtExactlyZeroLeavesTheWormPortalAndTransportDropsInPlace()
    {
        var gm = Motor.Juego();
        var torre = Torre();
        // Each worm gets a different route flag, A, b or D, so its spawns can be checked for
        // copying exactly that flag.
        var rutas = new[] { "A", "b", "D" };
        var e = new Enemigo[5];
        for (int i = 0; i < 5; i++)
        {
            e[i] = Nuevo("Oleada_1", 10 + 3 * i);
            // Renaming keeps the dead enemies out of the clone-name searches below, and a
            // passedTime of 7 is the route progress the spawns must copy.
            e[i].name = "Muerto_" + i;
            e[i].GetComponent<SplineAnimator>().passedTime = 7;
        }
        for (int i = 0; i < 3; i++)
        {
            e[i].SoyGusano = true;
            e[i].Gusanillos = Prefab("Oleada_1");
            e[i].GusanillosB = Prefab("Oleada_2");
            typeof(SplineAnimator).GetField(rutas[i]).SetValue(e[i].GetComponent<SplineAnimator>(), true);
        }
        e[3].SoyPortal = true;
        e[3].ElPortal = GameObject.Find("Portal").transform;
        e[4].SoyTransporteDron = true;
        e[4].Caminante_Transporte = Prefab("Oleada_1");
        Motor.Corre(Motor.Paso);

        // Damage of 60 brings each enemy to exactly zero health.
        foreach (var muerto in e) Hiere(muerto, torre, 60);
        Motor.Corre(Motor.Paso);

        Assert.Equal(5, torre.ObjetivosAbatidos);
        // Five kills at 10 each take money from 120 to 170.
        Assert.Equal(170, gm.Dinero);
        // Finds the ground and air clones standing exactly at a dead enemy's position, that is,
        // the spawns it left.
        Func<Enemigo, SplineAnimator[]> copias = m => Host.Objects("Enemigo_Tierra(Clone)").Concat(Host.Objects("Enemigo_Aire(Clone)"))
            .Where(g => g.transform.position == m.transform.position).Select(g => g.GetComponent<SplineAnimator>()).ToArray();
        var todas = e.Take(3).SelectMany(copias).Concat(copias(e[4])).ToArray();
        for (int i = 0; i < 3; i++)
        {
            var dos = copias(e[i]);
            // Each worm leaves one ground and one air enemy, and both have only that worm's route
            // flag set.
            Assert.Equal(new[] { "Enemigo_Tierra(Clone)", "Enemigo_Aire(Clone)" }, dos.Select(s => s.name));
            foreach (var s in dos) Assert.Equal(new[] { i == 0, i == 1, i == 2 }, new[] { s.A, s.b, s.D });
        }
        Assert.Equal(e[3].transform.position, Host.Objects("Portal(Clone)").Single().transform.position);
        Assert.Equal("Enemigo_Tierra(Clone)", copias(e[4]).Single().name);
        // There are seven spawns in all: two per worm and one walker from the transport, while the
        // portal leaves a Portal clone instead.
        Assert.Equal(7, todas.Length);
        var antes = todas.Select(s => s.transform.position.z).ToArray();
        Assert.All(todas, s => Assert.Equal(e[0].GetComponent<SplineAnimator>().passedTime, s.passedTime));

        // After one more frame every spawn has moved speed × Paso along z from where it appeared.
        Motor.Corre(Motor.Paso);

        for (int i = 0; i < todas.Length; i++)
            Assert.Equal(antes[i] + todas[i].speed * Motor.Paso, todas[i].transform.position.z, 4);
    }

    [Fact]
    public void BaseLosesHealthFlashesAndFallsToTheWalkers()
    {
        var gm = Motor.Juego();
        var objetivo = GameObject.Find("Objetivo_a_Defender").GetComponent<Objetivo_a_Defender>();
        var barra = GameObject.Find("Barra_Base");
        var panel = GameObject.Find("Panel_Danyo").GetComponent<Image>();
        // The start button begins the waves, and a ground enemy is expected at once.
        Motor.Pulsa("Java_UI_listener", "Boton_SGame", 0);
        var primero = GameObject.Find("Enemigo_Tierra(Clone)");
        Assert.True(primero);

        // Within 12 s the first walker reaches the base, takes 10 of its 30 health and is
        // destroyed.
        Hasta(() => objetivo.Vida < 30, 12);
        Assert.Equal(20, objetivo.Vida);
        Assert.False(primero);
        // The damage panel flashes at alpha 0.5, then fades to 0 within 0.7 s.
        Assert.Equal(0.5f, panel.color.a);
        // The base bar shrinks along x to 20/30 and moves toward red by the same fraction.
        Assert.Equal(20 / 30f, barra.transform.localScale.x, 4);
        Verde(barra, 20 / 30f);
        Motor.Corre(0.4f);
        Assert.InRange(panel.color.a, 0.05f, 0.45f);
        Motor.Corre(0.3f);
        Assert.Equal(0, panel.color.a);

        // Once ImLooser turns true within 8 s, the base is expected to be destroyed with its
        // health at exactly 0.
        Hasta(() => gm.ImLooser, 8);
        Assert.False(objetivo);
        Assert.Equal(0, objetivo.Vida);
    }

    [Fact]
    public void BaseCountsOneEnemyPerLockAndFallsAtExactlyZero()
    {
        var gm = Motor.Juego();
        var objetivo = GameObject.Find("Objetivo_a_Defender").GetComponent<Objetivo_a_Defender>();
        // Starting at 20 means two hits of 10 end at exactly zero.
        objetivo.Vida = 20;
        // Both enemies are put on the base in the same frame.
        foreach (var e in new[] { Nuevo("Oleada_1", 0), Nuevo("Oleada_1", 0) }) e.transform.position = objetivo.transform.position;

        // Only one of the two counts in the first frame; the other remains and has still not hit
        // after 0.2 s more.
        Motor.Corre(Motor.Paso);
        Assert.Equal(10, objetivo.Vida);
        Assert.Single(GameObject.FindGameObjectsWithTag("Enemigo"));
        Motor.Corre(0.2f);
        Assert.Equal(10, objetivo.Vida);
        Assert.Single(GameObject.FindGameObjectsWithTag("Enemigo"));

        // One more frame lets the second enemy count, which takes health to 0, removes the enemy
        // and ends the game as a loss.
        Motor.Corre(Motor.Paso);
        Assert.Equal(0, objetivo.Vida);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemigo"));
        Assert.True(gm.ImLooser);
        Assert.False(objetivo);
    }
}
