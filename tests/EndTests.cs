/*
 * Drives the Play_Game scene through the Motor helpers to check how a level ends. A win waits for
 * GameFinished and for no enemy to remain. It then hides the play controls, shows the winner menu
 * with the earnings, and stores unlocks and coins in PlayerPrefs, while a loss unlocks nothing.
 * Other tests cover clearing what is left after a win, the game buttons that change time scale or
 * load scenes, next-area routing across difficulties, coin pickup and the shop's tower stats.
 * Every test starts by loading the scene with Motor.Juego.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndTests
{
    /// <summary>
    /// Reads the enemy prefab held by the Oleada_1 wave object, so it needs a loaded scene where
    /// that object is active.
    /// </summary>
    static Transform Enemigo() { return GameObject.Find("Oleada_1").GetComponent<Test_oleada_X>().Enemigo1_1; }

    static GameObject Copia(Transform prefab, float z)
    {
        return Object.Instantiate(prefab, new Vector3(0, 0, z), Quaternion.identity).gameObject;
    }

    static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<Text>().text; }

    /// <summary>
    /// GameObject.Find returns null for missing or inactive objects, and a Unity object's implicit
    /// bool turns that into false, so this reports whether the named object is active.
    /// </summary>
    static bool Visible(string nombre) { return GameObject.Find(nombre); }

    [Fact]
    public void LastWaveWithNoEnemyLeftWinsAndShowsTheEarningsOnce()
    {
        var gm = Motor.Juego(1, 1);
        PlayerPrefs.SetInt("Obvivel_Coins", 7);
        gm.Score = 2400; gm.EarnedDinero = 350; gm.EarnedDinero_OBVIVEL = 6;
        // Both the enemy and its coin prefab are placed behind the origin; later steps show that
        // the enemy alone holds back the win, while the coin does not.
        var enemigo = Copia(Enemigo(), -10);
        Copia(Enemigo().GetComponent<Enemigo>().DineroObvivel, -8);
        gm.GameFinished = true;
        Motor.Corre(1);
        Assert.False(gm.ImWinner);
        Assert.False(Visible("Menu_Winner"));

        // Destroying the last enemy is the only change, so the win within the next half second
        // comes from no enemy being left.
        Object.Destroy(enemigo);
        Motor.Corre(0.5f);

        Assert.True(gm.ImWinner);
        // Area 1 on difficulty 1 is expected to unlock area 2 in Block_area.
        Assert.Equal(2, PlayerPrefs.GetInt("Block_area"));
        Assert.False(Visible("EasyTouchControlsCanvas"));
        Assert.False(Visible("Panel_Superior"));
        Assert.False(Visible("Menu_Looser"));
        Assert.Equal("You win", Texto("Menu_Winner"));
        Assert.Equal("2400", Texto("Score_Text"));
        Assert.Equal("350", Texto("Dinero_Ganado_Text"));
        Assert.Equal("6", Texto("Monedas_Ganadas_Text"));
        Assert.Equal("2", Texto("Extra_Text"));
        // Stored coins grow by the Extra_Text bonus plus the earned coins: 7 + 2 + 6 = 15.
        Assert.Equal(7 + 2 + 6, PlayerPrefs.GetInt("Obvivel_Coins"));

        // The coin left from setup can still be tapped after the win; its value reaches the
        // earnings text but not the stored total, which stays 15.
        var valor = GameObject.Find("Moneda(Clone)").GetComponent<Obvivel_Coins>().CantidadCoins;
        Motor.Click("Moneda(Clone)");
        Motor.Corre(Motor.Paso);
        Assert.Equal("" + (6 + valor), Texto("Monedas_Ganadas_Text"));
        Assert.Equal(7 + 2 + 6, PlayerPrefs.GetInt("Obvivel_Coins"));
        // ContenedorArea is expected on after 4.2 more seconds and off again 0.4 seconds later.
        Motor.Corre(4.2f);
        Assert.True(gm.ContenedorArea);
        Motor.Corre(0.4f);
        Assert.False(gm.ContenedorArea);
    }

    [Theory]
    [InlineData(1, false, 2, "2,11,21")]
    [InlineData(2, false, 13, "1,13,21")]
    [InlineData(3, false, 23, "1,11,23")]
    [InlineData(1, true, 2, "1,11,21")]
    [InlineData(1, false, 2, "5,11,21", 5)]
    public void WinUnlocksTheNextAreaOfItsDifficultyOnlyAndALossNothing(int dificultad, bool perdida, int siguiente, string bloqueos, int desbloqueadas = 1)
    {
        // The win writes SiguienteNivel into the counter of the current difficulty. Difficulty 2
        // with 13 moves Block_area_Medium from 11 to 13 and leaves the other counters alone. With
        // Block_area already at 5 and SiguienteNivel 2, the counter stays at 5 and is not lowered.
        var gm = Motor.Juego(1, dificultad);
        PlayerPrefs.SetInt("Block_area", desbloqueadas);
        PlayerPrefs.SetInt("Block_area_Medium", 11);
        PlayerPrefs.SetInt("Block_area_Hard", 21);
        gm.SiguienteNivel = siguiente;
        gm.ImLooser = perdida;
        gm.GameFinished = true;

        // Two frames are enough for the end state, winner or loser menu, to be shown.
        Motor.Corre(2 * Motor.Paso);

        Assert.Equal(!perdida, gm.ImWinner);
        Assert.Equal(!perdida, Visible("Menu_Winner"));
        Assert.Equal(perdida, Visible("Menu_Looser"));
        Assert.Equal(bloqueos, string.Join(",", PlayerPrefs.GetInt("Block_area"), PlayerPrefs.GetInt("Block_area_Medium"), PlayerPrefs.GetInt("Block_area_Hard")));
    }

    [Fact]
    public void EnemiesAndCoinsLeftGoThreeSecondsAfterTheWin()
    {
        var gm = Motor.Juego();
        var enemigo = Copia(Enemigo(), -10);
        var moneda = Copia(Enemigo().GetComponent<Enemigo>().DineroObvivel, -8);
        // Setting ImWinner directly skips the end checks; the leftovers must survive 2.9 s and be
        // gone by 3.1 s.
        gm.ImWinner = true;

        Motor.Corre(2.9f);
        Assert.True(enemigo);
        Assert.True(moneda);
        Motor.Corre(0.2f);
        Assert.False(enemigo);
        Assert.False(moneda);
    }

    [Fact]
    public void GameButtonsSetTheSpeedReloadGoOnQuitAndLeave()
    {
        var gm = Motor.Juego(1, 1);
        Motor.Pulsa("Java_UI_listener", "Boton_FastForward", 0);
        Assert.Equal(3, Time.timeScale);
        Motor.Pulsa("Java_UI_listener", "Boton_NormalPlay", 0);
        Assert.Equal(1, Time.timeScale);
        Motor.Pulsa("Java_UI_listener", "Boton_Pause", 0);
        Assert.Equal(0, Time.timeScale);

        // Dinero is changed so that the retry must be seen resetting the money text to its
        // starting 120.
        gm.Dinero = 5;
        Motor.Pulsa("Java_UI_listener", "Boton_Retry", 0);
        Motor.Corre(Motor.Paso);
        Assert.Equal(1, Time.timeScale);
        // Index 3 is Play_Game; the old GameManager is expected to be destroyed by the reload.
        Assert.Equal(3, Application.loadedLevel);
        Assert.False(gm);
        Assert.Equal("120", Texto("Dinero_Text"));

        // Fast forward is set first so the next check shows Next_Area putting time scale back to
        // 1; area 2 is expected to start with 150.
        Motor.Pulsa("Java_UI_listener", "Boton_FastForward", 0);
        Motor.Pulsa("Java_UI_listener", "Boton_Next_Area", 0);
        Motor.Corre(Motor.Paso);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, PlayerPrefs.GetInt("area"));
        Assert.Equal("150", Texto("Dinero_Text"));

        Motor.Pulsa("Java_UI_listener", "Boton_Quit", 0);
        Assert.True(Host.QuitCalled);
        // Loading MainMenu by name gives build index 1 with the MM object active.
        Motor.Pulsa("Java_UI_listener", "Boton_Carga_pantalla", "MainMenu");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Visible("MM"));
    }

    /// <summary>
    /// SiguienteNivel 6 and 16 jump to the first area of the next difficulty. 6 on difficulty 1
    /// loads area 11 on difficulty 2, 16 on difficulty 2 loads area 21 on difficulty 3, and 5 stays
    /// as area 5 on difficulty 1.
    /// </summary>
    [Theory]
    [InlineData(5, 1, 5, 1)]
    [InlineData(6, 1, 11, 2)]
    [InlineData(16, 2, 21, 3)]
    public void NextAreaGoesToTheNextAreaAndSkipsToTheNextDifficultyAt6And16(int siguiente, int dificultad, int area, int nuevaDificultad)
    {
        var gm = Motor.Juego(1, dificultad);
        gm.SiguienteNivel = siguiente;

        Motor.Pulsa("Java_UI_listener", "Boton_Next_Area", 0);

        // The GameManager is expected to be destroyed within the button's own frame.
        Assert.False(gm);
        Assert.Equal(area, PlayerPrefs.GetInt("area"));
        Assert.Equal(nuevaDificultad, PlayerPrefs.GetInt("Dificultad"));
    }

    [Fact]
    public void CoinAddsItsWorthOnTheFirstTapOnlyShowsItAndGoes()
    {
        var gm = Motor.Juego();
        var moneda = Copia(Enemigo().GetComponent<Enemigo>().DineroObvivel, -8);
        // One frame lets the coin pick its worth, which is expected to be between 1 and 4.
        Motor.Corre(Motor.Paso);
        var valor = moneda.GetComponent<Obvivel_Coins>().CantidadCoins;
        Assert.InRange(valor, 1, 4);

        // The second tap must add nothing.
        Motor.Click("Moneda(Clone)");
        Motor.Click("Moneda(Clone)");

        Assert.Equal(valor, gm.Dinero_OBVIVEL);
        Assert.Equal(valor, gm.EarnedDinero_OBVIVEL);
        Assert.Equal("" + valor, Texto("Dinero_OBVIVEL_Texto"));
        Assert.Equal(valor + " $", GameObject.Find("Valor_Moneda").GetComponent<TextMesh>().text);
        // The tapped coin is expected to be removed between 0.2 and 0.3 seconds after the tap.
        Motor.Corre(0.2f);
        Assert.True(moneda);
        Motor.Corre(0.1f);
        Assert.False(moneda);

        // A new coin counts again, so the one-tap rule holds per coin.
        var otra = Copia(Enemigo().GetComponent<Enemigo>().DineroObvivel, -8);
        Motor.Click("Moneda(Clone)");
        Assert.Equal(valor + otra.GetComponent<Obvivel_Coins>().CantidadCoins, gm.Dinero_OBVIVEL);
    }

    [Fact]
    public void ShopShowsTheTowerPrefabsStats()
    {
        // The shop texts are expected to show the first tower prefab's damage, radius and fire
        // rate.
        Motor.Juego();

        Assert.Equal("Damage : 20", Texto("Danyo_Torre_1"));
        Assert.Equal("Radius : 3", Texto("Radio_Torre_1"));
        Assert.Equal("Fire Rate: 1.5", Texto("Cadencia_Torre_1"));
    }
}
