/*
 * Tests that drive the Play_Game scene through Motor and Host much as a player would: they set the
 * area and coins in PlayerPrefs, load the scene, advance time in fixed steps, click platforms and
 * towers, and call the UI listener's methods by name. They then check what the player would see:
 * the UI texts, Animator parameters on the panels, clones counted or found by name, audio clips,
 * and the coins saved back to PlayerPrefs. The helpers look objects up by name on every call, so
 * they always read the current scene rather than a reference cached from an earlier load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BuildTests
{
    /// <summary>
    /// Writes the area and coin count before the scene loads, then runs two Motor.Paso steps before
    /// looking up the GameManager, so callers can read the UI texts right away.
    /// </summary>
    static GameManager Recarga(int area, int monedas)
    {
        PlayerPrefs.SetInt("area", area);
        PlayerPrefs.SetInt("Obvivel_Coins", monedas);
        Host.LoadScene("Play_Game");
        Motor.Corre(2 * Motor.Paso);
        return GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    /// <summary>
    /// GameObject.Find gives null for a missing name, so a renamed text object fails the test with
    /// a NullReferenceException rather than a failed assertion.
    /// </summary>
    static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<Text>().text; }

    static Java_UI_Listener Listener() { return GameObject.Find("Java_UI_listener").GetComponent<Java_UI_Listener>(); }

    static Plataforma_Torre Plataforma(string nombre) { return GameObject.Find(nombre).GetComponent<Plataforma_Torre>(); }

    static Animator Panel(string nombre) { return GameObject.Find(nombre).GetComponent<Animator>(); }

    /// <summary>
    /// Clicks the platform to open the buy panel and calls the buy method with argument 0; the
    /// returned tower is whatever the listener now holds as TorreSeleccionada.
    /// </summary>
    static UI_Torretas Construye(string plataforma, string metodo)
    {
        Motor.Click(plataforma);
        Motor.Pulsa("Java_UI_listener", metodo, 0);
        return Listener().TorreSeleccionada.GetComponent<UI_Torretas>();
    }

    /// <summary>
    /// Single throws unless exactly one RadioGraf object points at this tower, so a missing or
    /// duplicated range ring also fails the test.
    /// </summary>
    static Renderer Anillo(UI_Torretas torre)
    {
        return Host.Objects("RadioGraf").Single(g => g.GetComponent<RadioGraf>().MiTorreta == torre.gameObject).GetComponent<Renderer>();
    }

    [Fact]
    public void GameSetUpTakesTheAreaMoneyAndCoinsAndShowsThemEveryFrame()
    {
        Motor.Juego();
        var gm = Recarga(2, 7);

        // After Recarga(2, 7) the money text shows 150 and the coin text shows the 7 that were
        // saved, and SiguienteNivel is the area plus one, 3.
        Assert.Equal("150", Texto("Dinero_Text"));
        Assert.Equal("7", Texto("Dinero_OBVIVEL_Texto"));
        Assert.Equal("Wave : 1", Texto("Oleada_Texto"));
        Assert.False(Host.Objects("AntiTouch")[0].activeSelf);
        Assert.Equal(3, gm.SiguienteNivel);
        // These fields are changed directly, and one step later every text has followed, which
        // shows the texts are refreshed each frame.
        gm.Dinero = 95; gm.Dinero_OBVIVEL = 3; gm.Oleada = 2;
        Motor.Corre(Motor.Paso);
        Assert.Equal("95", Texto("Dinero_Text"));
        Assert.Equal("3", Texto("Dinero_OBVIVEL_Texto"));
        Assert.Equal("Wave : 2", Texto("Oleada_Texto"));

        // Registers the Area_2 resource under the name Area_30 so area 30 can load; that area
        // gives SiguienteNivel 30 itself rather than 31.
        Host.AddAsset("Area_30", Resources.Load("Area_2", typeof(GameObject)));
        Assert.Equal(30, Recarga(30, 7).SiguienteNivel);
    }

    [Fact]
    public void AreaOptionsShowRouteMarkersUntilTheStartAndHideTheShopEntriesSwitchedOff()
    {
        Motor.Juego(2);
        System.Func<int> flechas = () => GameObject.FindGameObjectsWithTag("flecha").Length;

        // The area's options hide shop entries 13 and 14 and leave entry 12 shown.
        Assert.False(Host.Objects("Compra_torre_13")[0].activeSelf);
        Assert.False(Host.Objects("Compra_torre_14")[0].activeSelf);
        Assert.True(Host.Objects("Compra_torre_12")[0].activeSelf);
        // Times add up: there are no arrows at 1.9 s, and by 2.3 s there is one ground arrow and
        // one air arrow.
        Motor.Corre(1.9f);
        Assert.Equal(0, flechas());
        Motor.Corre(0.4f);
        var tierra = GameObject.Find("Flecha(Clone)");
        var aire = GameObject.Find("Flecha_Aerea(Clone)");
        Assert.Equal(2, flechas());
        Motor.Corre(1);
        var camino = GameObject.FindGameObjectsWithTag("flecha").Last().GetComponent<SplineAnimator>();
        Assert.Equal(3, flechas());
        // Checks that the newest arrow's passedTime exceeds its z position plus 10 by 2, to three
        // decimal places.
        Assert.Equal(2, camino.passedTime - (camino.transform.position.z + 10), 3);
        Motor.Corre(1.2f);
        Assert.Equal(5, flechas());

        // At 9.4 s both arrows still exist, the air arrow is gone by 9.8 s, and the ground arrow
        // lasts until somewhere between 11.4 s and 11.8 s.
        Motor.Corre(4.9f);
        Assert.True(aire);
        Motor.Corre(0.4f);
        Assert.False(aire);
        Assert.True(tierra);
        Motor.Corre(1.6f);
        Assert.True(tierra);
        Motor.Corre(0.4f);
        Assert.False(tierra);

        // Pressing start removes every arrow, and none reappear during the next 3 s.
        Motor.Pulsa("Java_UI_listener", "Boton_SGame", 0);
        Assert.Equal(0, flechas());
        Motor.Corre(3);
        Assert.Equal(0, flechas());
    }

    [Fact]
    public void StartButtonStartsTheWavesThatSpawnInTurnUntilTheLastFinishesTheGame()
    {
        var gm = Motor.Juego();
        System.Func<string, int> cuenta = nombre => Host.Objects(nombre).Length;
        var tierra = Host.Objects("Oleada_Tierra")[0];
        var aire = Host.Objects("Oleada_Aire")[0];
        // Before start the ground wave is active and the air wave is not, yet nothing has spawned.
        Motor.Corre(1);
        Assert.Equal(0, cuenta("Enemigo_Tierra(Clone)"));
        Assert.True(tierra.activeSelf);
        Assert.False(aire.activeSelf);

        // The first ground enemy appears at once at Spline_1's position; the next arrive at about
        // 2 s and 4 s after the press, three in all.
        Motor.Pulsa("Java_UI_listener", "Boton_SGame", 0);
        Assert.Equal(1, cuenta("Enemigo_Tierra(Clone)"));
        Assert.Equal(GameObject.Find("Spline_1").transform.position, GameObject.Find("Enemigo_Tierra(Clone)").transform.position);
        Motor.Corre(1.9f);
        Assert.Equal(1, cuenta("Enemigo_Tierra(Clone)"));
        Motor.Corre(0.2f);
        Assert.Equal(2, cuenta("Enemigo_Tierra(Clone)"));
        Motor.Corre(2);
        Assert.Equal(3, cuenta("Enemigo_Tierra(Clone)"));
        // At 6.2 s after the press the ground wave has switched itself off and the air wave on,
        // but the wave text still reads 1.
        Motor.Corre(2.1f);
        Assert.Equal(3, cuenta("Enemigo_Tierra(Clone)"));
        Assert.False(tierra.activeSelf);
        Assert.True(aire.activeSelf);
        Assert.Equal("Wave : 1", Texto("Oleada_Texto"));

        // The text turns to Wave : 2 with the first air enemy between 9.0 s and 9.3 s after the
        // press, and the game finishes between 16.0 s and 16.3 s.
        Motor.Corre(2.8f);
        Assert.Equal("Wave : 1", Texto("Oleada_Texto"));
        Motor.Corre(0.3f);
        Assert.Equal("Wave : 2", Texto("Oleada_Texto"));
        Assert.Equal(1, cuenta("Enemigo_Aire(Clone)"));
        Motor.Corre(6.7f);
        Assert.False(gm.GameFinished);
        Motor.Corre(0.3f);
        Assert.True(gm.GameFinished);
    }

    [Fact]
    public void BuyingATowerWithMoneyOrCoinsPutsItOnThePlatform()
    {
        Motor.Juego();
        var gm = Recarga(1, 12);
        var listener = Listener();

        // The same checks run for a purchase paid with money and one paid with coins, on two
        // different platforms.
        foreach (var (nombre, metodo) in new[] { ("Plataforma_1", "Compra_Torre_1"), ("Plataforma_2", "Compra_Torre_1_ObviVel") })
        {
            var plataforma = Plataforma(nombre);
            Motor.Click(nombre);
            // Clicking a free platform sets Compra_In on the buy panel and shows AntiTouch, which
            // blocks other touches while the panel is open.
            Assert.Equal(1, Panel("Panel_Compra_Torre").GetInteger("Compra_In"));
            Assert.True(gm.AntiTouch.activeSelf);
            Motor.Pulsa("Java_UI_listener", metodo, 0);
            var torre = listener.TorreSeleccionada.GetComponent<UI_Torretas>();
            var contenedor = listener.ContenedorTorreSeleccionada;
            Assert.Equal("Torre_1(Clone)", contenedor.name);
            Assert.Same(plataforma.Plataforma.transform, contenedor.transform.parent);
            Assert.Equal(plataforma.MiAnclaje.position, contenedor.transform.position);
            Assert.False(plataforma.ToyLibre);
            Assert.True(plataforma.MiSilo.GetComponent<Animation>().isPlaying);
            Assert.Equal(1.75f, plataforma.MiSilo.GetComponent<Animation>()["Take 001"].speed);
            Assert.Same(listener.SonidoCompra, listener.GetComponent<AudioSource>().clip);
            Assert.Same(listener.SonidoCompraB, listener.ReproductorXtra.GetComponent<AudioSource>().clip);
            Assert.True(listener.ReproductorXtra.GetComponent<AudioSource>().isPlaying);
            Assert.Equal(0, Panel("Panel_Compra_Torre").GetInteger("Compra_In"));
            Assert.Equal(1, Panel("Panel_Compra_Torre").GetInteger("Compra_Out"));
            // MiBase is still null right after the purchase and refers to the platform half a
            // second later.
            Assert.Null(torre.MiBase);
            Motor.Corre(0.5f);
            Assert.Same(plataforma.gameObject, torre.MiBase);
        }

        // The coin purchase took 12 down to 7, and the new count is written back to PlayerPrefs as
        // well as shown.
        Assert.Equal("70", Texto("Dinero_Text"));
        Assert.Equal("7", Texto("Dinero_OBVIVEL_Texto"));
        Assert.Equal(7, PlayerPrefs.GetInt("Obvivel_Coins"));
    }

    [Theory]
    [InlineData("Compra_Torre_1")]
    [InlineData("Compra_Torre_1_ObviVel")]
    public void BuyingWithTooLittleMoneyOrTooFewCoinsOnlyPlaysSinFondos(string metodo)
    {
        Motor.Juego();
        var gm = Recarga(1, 4);
        // With 49 money and 4 coins, both purchase paths in this theory fall short.
        gm.Dinero = 49;

        Motor.Click("Plataforma_1");
        Motor.Pulsa("Java_UI_listener", metodo, 0);

        // Neither the money, the coins, the saved coins nor the platform change, and no tower
        // clone exists.
        Assert.Equal("49", Texto("Dinero_Text"));
        Assert.Equal("4", Texto("Dinero_OBVIVEL_Texto"));
        Assert.Equal(4, PlayerPrefs.GetInt("Obvivel_Coins"));
        Assert.Empty(Host.Objects("Torre_1(Clone)"));
        Assert.True(Plataforma("Plataforma_1").ToyLibre);
        var fuente = GameObject.Find("Java_UI_listener").GetComponent<AudioSource>();
        Assert.Same(Listener().SonidoSinFondos, fuente.clip);
        Assert.True(fuente.isPlaying);
    }

    [Fact]
    public void SelectingATowerShowsItsInfoAndRangeAndReleasesTheOneBefore()
    {
        Motor.Juego();
        var primera = Construye("Plataforma_1", "Compra_Torre_1");
        var segunda = Construye("Plataforma_2", "Compra_Torre_2");
        // The second tower gets 25 XP and a tier-2 range, and its info is then expected to show
        // the tier-2 sprite, Torre_2_Tier2.
        segunda.MiXp = 25;
        segunda.MiRadio.GetComponent<Radio>().Tier2 = true;

        // Selecting a tower marks it pasando, shows its range ring and opens the info panel.
        Motor.Click("Torreta_1");
        Assert.Equal("Torre 1|20|1.5|3|Tower type 1|Torre_1|Balas|0|10", Info());
        Assert.True(primera.pasando);
        Assert.True(Anillo(primera).enabled);
        Assert.Equal(1, Panel("Panel_Info_Torre").GetInteger("InfoTorreIn"));

        // Selecting another tower clears pasando and the ring on the first one.
        Motor.Click("Torreta_2");
        Assert.Equal("Torre 2|25|1.5|3|Tower type 2|Torre_2_Tier2|Electrico|20|30", Info());
        Assert.False(primera.pasando);
        Assert.False(Anillo(primera).enabled);
        Assert.True(Anillo(segunda).enabled);
        Motor.Corre(0.5f);
        Assert.Same(Plataforma("Plataforma_1").gameObject, primera.MiBase);
        Assert.Same(Plataforma("Plataforma_2").gameObject, segunda.MiBase);
    }

    /// <summary>
    /// Joins nine fields in a fixed order: type, damage, rate, radius, description, tower sprite,
    /// damage-type sprite, then the XP slider's minimum and maximum; a change in this order breaks
    /// the expected strings above.
    /// </summary>
    static string Info()
    {
        var xp = GameObject.Find("Torre_Slider").GetComponent<Slider>();
        return string.Join("|", Texto("Torre_Type"), Texto("Damage_Text"), Texto("Cadencia_Text"), Texto("Radius_Text"), Texto("Torre_Description"),
            GameObject.Find("Torre_Image").GetComponent<Image>().sprite.name, GameObject.Find("Tipo_Damage").GetComponent<Image>().sprite.name, xp.minValue, xp.maxValue);
    }

    [Fact]
    public void TowerButtonsSwitchItOffCloseThePanelsAndSellIt()
    {
        Motor.Juego();
        var torre = Construye("Plataforma_1", "Compra_Torre_1");
        var radio = torre.MiRadio.GetComponent<Radio>();
        Motor.Corre(0.5f);
        // The enemy is placed on the tower and its SplineAnimator is disabled so it stays inside
        // the range and becomes the target.
        var enemigo = Object.Instantiate(Host.Objects("Oleada_1")[0].GetComponent<Test_oleada_X>().Enemigo1_1, torre.transform.position, Quaternion.identity);
        enemigo.GetComponent<SplineAnimator>().enabled = false;
        Motor.Click("Torreta_1");
        Assert.Same(enemigo.gameObject, radio.Objetivo);

        // The on button toggles TorreOn, and switching the tower off also clears Objetivo.
        Motor.Pulsa("Java_UI_listener", "Boton_Torre_On", 0);
        Assert.False(radio.TorreOn);
        Assert.Null(radio.Objetivo);
        Motor.Pulsa("Java_UI_listener", "Boton_Torre_On", 0);
        Assert.True(radio.TorreOn);

        // Closing the info starts the out states of all three panels and releases the tower and
        // its ring.
        Motor.Pulsa("Java_UI_listener", "Cerrar_Torre_info", 0);
        Assert.Equal(1, Panel("Panel_Info_Torre").GetInteger("InfoTorreOut"));
        Assert.Equal(1, Panel("Panel_Info").GetInteger("Close"));
        Assert.Equal(1, Panel("Panel_Compra_Torre").GetInteger("Compra_Out"));
        Assert.False(torre.pasando);
        Assert.False(Anillo(torre).enabled);

        Motor.Click("Torreta_1");
        // The sell panel is switched on by hand here, and selling is expected to switch it off
        // again.
        Host.Objects("Panel_Venta_Torre")[0].SetActive(true);
        Motor.Pulsa("Java_UI_listener", "Boton_Torre_Vender", 0);
        Assert.Equal("95", Texto("Dinero_Text"));
        Assert.True(Plataforma("Plataforma_1").ToyLibre);
        Assert.Empty(Host.Objects("Torre_1(Clone)"));
        Assert.False(Host.Objects("Panel_Venta_Torre")[0].activeSelf);
        Assert.Same(Listener().SonidoVenta, Listener().GetComponent<AudioSource>().clip);
    }
}
