/*
 * Drives tower gameplay through a scene harness and checks the results. Each test starts a game
 * with Motor.Juego and buys towers through the UI or spawns them from prefabs. It places enemies,
 * advances simulated time with Motor.Corre, then asserts on tower levels, tiers, targeting, UI
 * texts and enemy health. The helpers return the components the tests inspect, and Activos folds
 * many active flags into one string so a single assert can compare them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TowerTests
{
    /// <summary>
    /// Clicks the platform, calls the listener's Compra_Torre_n handler and runs half a second. It
    /// then clicks the new tower so later upgrade presses and UI texts refer to it, and returns its
    /// UI_Torretas.
    /// </summary>
    static UI_Torretas Compra(int n, string plataforma = "Plataforma_1")
    {
        Motor.Click(plataforma);
        Motor.Pulsa("Java_UI_listener", "Compra_Torre_" + n, 0);
        Motor.Corre(0.5f);
        Motor.Click("Torreta_" + n);
        return GameObject.Find("Torreta_" + n).GetComponent<UI_Torretas>();
    }

    static Radio Torre(int n, float x, float z)
    {
        var listener = GameObject.Find("Java_UI_listener").GetComponent<Java_UI_Listener>();
        // Reads the listener's public Torre_n field by reflection to get the prefab. A type number
        // with no such field makes GetField return null, and the call throws.
        var prefab = (Transform)typeof(Java_UI_Listener).GetField("Torre_" + n).GetValue(listener);
        Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
        // Takes the last object named Torreta_n that Host.Objects returns and goes from its
        // UI_Torretas to the Radio on MiRadio.
        return Host.Objects("Torreta_" + n).Last().GetComponent<UI_Torretas>().MiRadio.GetComponent<Radio>();
    }

    static Enemigo Enemigo(bool aire, float x, float z, bool quieto = true)
    {
        // Air enemies come from the Oleada_2 wave object and ground enemies from Oleada_1; both
        // use that wave's Enemigo1_1 prefab.
        var prefab = Host.Objects(aire ? "Oleada_2" : "Oleada_1")[0].GetComponent<Test_oleada_X>().Enemigo1_1;
        var enemigo = Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity).GetComponent<Enemigo>();
        // Zero spline speed keeps the enemy at its spawn point so range and aim stay fixed.
        if (quieto) enemigo.GetComponent<SplineAnimator>().speed = 0;
        return enemigo;
    }

    static Button[] Botones()
    {
        return new[] { "Button_mas_danyo", "Button_mas_Radio", "Button_mas_Cadencia" }.Select(b => GameObject.Find(b).GetComponent<Button>()).ToArray();
    }

    /// <summary>
    /// Sets MiXp to cumulative values, one per frame, then runs one more frame. For example, (10,
    /// 4) sets 10, 20, 30, 40, while (35, 1) jumps straight to 35 in a single frame.
    /// </summary>
    static void SubeXp(UI_Torretas torre, float xpPorPaso, int pasos)
    {
        for (int i = 1; i <= pasos; i++)
        {
            torre.MiXp = xpPorPaso * i;
            Motor.Corre(Motor.Paso);
        }
        Motor.Corre(Motor.Paso);
    }

    static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<Text>().text; }

    [Fact]
    public void ReachingTheXpOfALevelRaisesItAndOpensTheUpgrades()
    {
        Motor.Juego();
        var torre = Compra(1);
        var particulas = torre.GetComponent<Particulas_subida_torre>().particulas;
        // 9.5 is just under the 10 XP that level 2 needs, so nothing may change yet.
        torre.MiXp = 9.5f;
        Motor.Corre(2 * Motor.Paso);
        Assert.Equal(1, torre.MiNivel);
        Assert.All(Botones(), b => Assert.False(b.interactable));
        Assert.False(particulas.activeSelf);

        torre.MiXp = 10;
        Motor.Corre(2 * Motor.Paso);

        Assert.Equal(2, torre.MiNivel);
        Assert.Equal(1, torre.NvsPorSubir);
        Assert.All(Botones(), b => Assert.True(b.interactable));
        Assert.True(particulas.activeSelf);
        Assert.Equal("2", Texto("Torre_Stats"));
        var slider = GameObject.Find("Torre_Slider").GetComponent<Slider>();
        // The slider spans the current level's XP threshold (10) to the next one (20).
        Assert.Equal((10f, 20f, 10f), (slider.minValue, slider.maxValue, slider.value));
    }

    [Theory]
    [InlineData(35, 1, 4, 3, false, false)]
    [InlineData(10, 4, 5, 4, true, false)]
    [InlineData(10, 9, 10, 9, true, true)]
    public void XpStepsLevelsAndReadiesTiersAtLevelsFiveAndTen(float xpPorPaso, int pasos, int nivel, int nvsPorSubir, bool tier2, bool tier3)
    {
        Motor.Juego();
        var torre = Compra(1);
        var radio = torre.MiRadio.GetComponent<Radio>();
        SubeXp(torre, xpPorPaso, pasos);

        Assert.Equal(nivel, torre.MiNivel);
        Assert.Equal(nvsPorSubir, torre.NvsPorSubir);
        Assert.Equal(tier2, radio.T2Ready);
        Assert.Equal(tier2 && !tier3, torre.Tier2);
        Assert.Equal(tier3, radio.T3Ready);
        Assert.Equal(tier3, torre.Tier3);
    }

    [Fact]
    public void UpgradesSpendLevelsAndAReadyTierSwapsTheTowerAfterTheSilo()
    {
        Motor.Juego();
        var torre = Compra(1);
        var radio = torre.MiRadio.GetComponent<Radio>();
        // 30 XP gives level 4, so three rate presses spend all 3 levels and move Cadencia from 1.5
        // to 1.2. No tier is ready, so the tower stays on.
        torre.MiXp = 30;
        Motor.Corre(Motor.Paso);
        for (int i = 0; i < 3; i++) Motor.Pulsa("Java_UI_listener", "Boton_Cadencia", 0);
        Assert.Equal(0, torre.NvsPorSubir);
        Assert.Equal("1.2", Texto("Cadencia_Text"));
        Assert.True(radio.TorreOn);

        // 40 XP reaches level 5 and readies tier 2. The damage press raises damage from 20 to 25
        // and switches the tower off for the swap.
        torre.MiXp = 40;
        Motor.Corre(2 * Motor.Paso);
        Motor.Pulsa("Java_UI_listener", "Boton_Damage", 0);
        Assert.Equal("25", Texto("Damage_Text"));
        Assert.False(radio.TorreOn);
        // At 0.9 s tier 1 is still shown; by 1.1 s tier 2 is shown but the tower is still off, and
        // by 1.6 s it is back on.
        Motor.Corre(0.9f);
        Assert.True(radio.Tier1_Contenedor.activeSelf);
        Motor.Corre(0.2f);
        Assert.Equal("False,False,True,True", Activos(radio.Tier1_Contenedor, radio.Tier1_Contenedor_Base, radio.Tier2_Contenedor, radio.Tier2_Contenedor_Base));
        Assert.False(radio.TorreOn);
        Motor.Corre(0.5f);
        Assert.True(radio.TorreOn);

        // 100 XP reaches level 10. Levels 6 to 10 add 5 to spend, and the radius press uses one,
        // leaving 4. The scale grows from 3 to 3.5 at once while tier 2 is swapped for tier 3.
        torre.MiXp = 100;
        Motor.Corre(2 * Motor.Paso);
        Motor.Pulsa("Java_UI_listener", "Boton_RadiusXZ", 0);
        Assert.Equal(new Vector3(3.5f, 3, 3.5f), radio.transform.localScale);
        Assert.False(radio.TorreOn);
        Motor.Corre(1.6f);
        Assert.Equal("3.5", Texto("Radius_Text"));
        Assert.Equal((false, true, true), (radio.Tier2, radio.Tier3, radio.TorreOn));
        Assert.Equal("False,False,True,True", Activos(radio.Tier2_Contenedor, radio.Tier2_Contenedor_Base, radio.Tier3_Contenedor, radio.Tier3_Contenedor_Base));
        Assert.Equal(4, torre.NvsPorSubir);
    }

    [Fact]
    public void UpgradingPastBothTiersAtOnceShowsOnlyTierThree()
    {
        Motor.Juego();
        var torre = Compra(1);
        var radio = torre.MiRadio.GetComponent<Radio>();
        // 90 XP readies tiers 2 and 3 before any upgrade, so one press must hide both tier 1 and
        // tier 2.
        SubeXp(torre, 10, 9);

        Motor.Pulsa("Java_UI_listener", "Boton_Damage", 0);
        Motor.Corre(1.6f);

        Assert.Equal("False,False,False,False,True,True", Activos(radio.Tier1_Contenedor, radio.Tier1_Contenedor_Base, radio.Tier2_Contenedor, radio.Tier2_Contenedor_Base, radio.Tier3_Contenedor, radio.Tier3_Contenedor_Base));
    }

    [Fact]
    public void AnUpgradeEndsOnItsOwnTowerWhenAnotherIsSelectedDuringIt()
    {
        Motor.Juego();
        var torre = Compra(1);
        var otra = Compra(2, "Plataforma_2").MiRadio.GetComponent<Radio>();
        var radio = torre.MiRadio.GetComponent<Radio>();
        // Selects tower 1 again after buying tower 2, so the damage press goes to it.
        Motor.Click("Torreta_1");
        SubeXp(torre, 10, 4);

        Motor.Pulsa("Java_UI_listener", "Boton_Damage", 0);
        // Selecting the other tower mid-swap must neither stop tower 1's swap nor start one on
        // tower 2.
        Motor.Click("Torreta_2");
        Motor.Corre(1.6f);

        Assert.Equal((true, true), (radio.Tier2, radio.TorreOn));
        Assert.Equal((false, true), (otra.Tier2, otra.TorreOn));
    }

    /// <summary>
    /// Joins activeSelf values as "True"/"False" separated by commas.
    /// </summary>
    static string Activos(params GameObject[] objetos) { return string.Join(",", objetos.Select(o => o.activeSelf)); }

    [Theory]
    [InlineData("Boton_Damage")]
    [InlineData("Boton_Cadencia")]
    [InlineData("Boton_RadiusXZ")]
    public void AnUpgradeWithNoLevelToSpendChangesNothing(string boton)
    {
        Motor.Juego();
        var torre = Compra(1);
        var radio = torre.MiRadio.GetComponent<Radio>();

        Motor.Pulsa("Java_UI_listener", boton, 0);

        // These are a fresh tower's values: damage 20, rate 1.5, scale 3 and nothing to spend. A
        // press with no level left keeps all of them and leaves the tower on.
        Assert.Equal((20f, 1.5f, 3f, 0), (radio.Danyo, radio.Cadencia, radio.EscalaXZ, torre.NvsPorSubir));
        Assert.Equal(new Vector3(3, 3, 3), radio.transform.localScale);
        Assert.True(radio.TorreOn);
    }

    [Fact]
    public void TowersTargetShootDamageSlowAndTurnBackToIdle()
    {
        Motor.Juego();
        var r1 = Compra(1).MiRadio.GetComponent<Radio>();
        var r2 = Compra(2, "Plataforma_2").MiRadio.GetComponent<Radio>();
        // A moving ground enemy with 2 armour and 3 bullet resistance, so each tower-1 hit does 20
        // - 2 - 3 = 15.
        var caminante = Enemigo(false, 0, -10, false);
        caminante.Armadura = 2;
        caminante.ResistenciaBalas = 3;
        Motor.Corre(45 * Motor.Paso);

        Assert.Same(caminante.gameObject, r1.Objetivo);
        Assert.True(r1.Atacando);
        Assert.True(r1.MuzzleFlash.isPlaying);
        Assert.Same(r1.SonidoDisparo, r1.GetComponent<AudioSource>().clip);
        var bala = Assert.Single(Host.Objects("Bala(Clone)")).transform;
        var canon = r1.Posicioncanon.transform;
        // By the time of the check the bullet has moved one frame from the cannon at 50 units per
        // second.
        Assert.Equal(0, Vector3.Distance(canon.position + canon.forward * 50 * Motor.Paso, bala.position), 3);
        Assert.Equal(60, caminante.Vida);
        var antes = bala.position;
        Motor.Corre(Motor.Paso);
        Assert.Equal(0, Vector3.Distance(antes + bala.forward * 50 * Motor.Paso, bala.position), 3);
        Assert.Equal(60 - (20 - 2 - 3), caminante.Vida);
        // Health stays 45 for 1.4 s and drops to 30 by 1.6 s, so the next shot lands in between.
        Motor.Corre(1.4f);
        Assert.Equal(45, caminante.Vida);
        Motor.Corre(0.2f);
        Assert.Equal(30, caminante.Vida);

        Motor.Corre(0.7f);
        Assert.Same(caminante.gameObject, r2.Objetivo);
        // Tower 2 slows the enemy to speed 1 and sets ralentizado. Its 25 damage loses only the 2
        // armour, so 30 becomes 7.
        Assert.Equal((1f, true), (caminante.GetComponent<SplineAnimator>().speed, caminante.GetComponent<SplineAnimator>().ralentizado));
        Assert.Equal(30 - (25 - 2), caminante.Vida);
        Assert.True(Angulo(r1) > 20);

        Motor.Corre(1.5f);
        // A destroyed Unity object compares false, so this checks the enemy is gone.
        Assert.False(caminante);
        Assert.False(r1.Atacando);
        Motor.Corre(4);
        // After four idle seconds the turret faces its idle point within 1 degree.
        Assert.True(Angulo(r1) < 1);
    }

    [Fact]
    public void ACannonBulletFliesAsFastAsTheOthers()
    {
        Motor.Juego();
        Torre(6, 10, 0);
        Enemigo(false, 10, 2);
        // Waits at most 30 frames for the first bullet to appear.
        for (int i = 0; i < 30 && Host.Objects("Bala(Clone)").Length == 0; i++) Motor.Corre(Motor.Paso);
        var bala = Host.Objects("Bala(Clone)")[0].transform;
        var antes = bala.position;

        Motor.Corre(Motor.Paso);

        // Tower 6's bullet must move at the same 50 units per second as tower 1's.
        Assert.Equal(0, Vector3.Distance(antes + bala.forward * 50 * Motor.Paso, bala.position), 3);
    }

    /// <summary>
    /// Returns the angle between the tier container's rotation and a look toward PosicionIdle; it
    /// is 0 when the turret faces the idle point.
    /// </summary>
    static float Angulo(Radio radio)
    {
        var tiers = radio.Contenedor_Tiers.transform;
        return Quaternion.Angle(tiers.rotation, Quaternion.LookRotation(radio.PosicionIdle.transform.position - tiers.position));
    }

    [Fact]
    public void TargetIsDroppedAfterLeavingAndATowerSwitchedOffTakesNone()
    {
        Motor.Juego();
        var radio = Compra(1).MiRadio.GetComponent<Radio>();
        // A stationary enemy at x 1.5, z -6 is inside tower 1's range.
        var caminante = Enemigo(false, 1.5f, -6);
        Motor.Corre(Motor.Paso);
        Assert.Same(caminante.gameObject, radio.Objetivo);

        // At z -10 the target is kept for two frames and is dropped by 0.1 s later.
        caminante.transform.position = new Vector3(1.5f, 0, -10);
        Motor.Corre(2 * Motor.Paso);
        Assert.Same(caminante.gameObject, radio.Objetivo);
        Motor.Corre(0.1f);
        Assert.Null(radio.Objetivo);
        Assert.False(radio.Atacando);

        caminante.transform.position = new Vector3(1.5f, 0, -6);
        Motor.Corre(Motor.Paso);
        Assert.Same(caminante.gameObject, radio.Objetivo);
        // Switching the tower off must clear its target and stop all damage for 2 s.
        Motor.Pulsa("Java_UI_listener", "Boton_Torre_On", 0);
        var vida = caminante.Vida;
        Motor.Corre(2);
        Assert.False(radio.TorreOn);
        Assert.Null(radio.Objetivo);
        Assert.False(radio.Atacando);
        Assert.Equal(vida, caminante.Vida);
    }

    [Theory]
    [InlineData(10, false)]
    [InlineData(12, true)]
    public void AnEnemyOfAKindTheTowerCannotHitIsNeverTargeted(int tipo, bool aire)
    {
        Motor.Juego();
        var radio = Torre(tipo, 10, 0);
        var enemigo = Enemigo(aire, 10, 2);

        Motor.Corre(2);

        Assert.Null(radio.Objetivo);
        // The enemy keeps full health: 40 for air, 60 for ground.
        Assert.Equal(aire ? 40 : 60, enemigo.Vida);
    }

    /// <summary>
    /// Covers tower types 1 to 14.
    /// </summary>
    public static readonly TheoryData<int> Tipos = new TheoryData<int>(Enumerable.Range(1, 14));

    [Theory]
    [MemberData(nameof(Tipos))]
    public void EveryTowerTypeHitsAtEveryTier(int tipo)
    {
        Motor.Juego();
        var enemigos = new Enemigo[3];
        for (int tier = 1; tier <= 3; tier++)
        {
            // Places each tier's tower 10 units apart on x with its own enemy 2 units off on z,
            // and sets the tier flags directly instead of levelling up.
            var radio = Torre(tipo, 10 * tier, 0);
            radio.Tier2 = tier == 2;
            radio.Tier3 = tier == 3;
            enemigos[tier - 1] = Enemigo(tipo == 10, 10 * tier, 2);
        }

        Motor.Corre(1);

        // Tower 10 is given an air enemy (start 40) and every other type a ground one (start 60);
        // any hit lowers health below that start.
        Assert.All(enemigos, e => Assert.True(e.Vida < (tipo == 10 ? 40 : 60)));
    }
}
