/*
 * Checks the front-end scenes. The profile scene writes default PlayerPrefs on first launch and
 * moves on to the main menu. The main menu covers buttons, music volume and area locks, Blk_Area's
 * lock rule is tested on its own, and the loading scene shows a tip before starting Play_Game.
 * Most tests load a scene by name after Scenes.Register, and the build indices they compare with
 * Application.loadedLevel are the constants below.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test begins from a reset host.
    /// </summary>
    public MenuTests() { Host.Reset(); }

    const int Perfil = 0, MainMenu = 1, Carga = 2, PlayGame = 3;

    /// <summary>
    /// Loads the main menu with a chosen music volume, difficulty and unlock counter, runs one
    /// frame so its start-up code has run, and returns the MM listener.
    /// </summary>
    static MM_Java_UI_Listener Menu(float musica = 1, int dificultad = 1, int blockArea = 1)
    {
        Host.Reset();
        Scenes.Register();
        PlayerPrefs.SetFloat("Musica", musica);
        PlayerPrefs.SetInt("Dificultad", dificultad);
        PlayerPrefs.SetInt("Block_area", blockArea);
        Host.LoadScene("MainMenu");
        Motor.Corre(Motor.Paso);
        return GameObject.Find("MM").GetComponent<MM_Java_UI_Listener>();
    }

    static Slider Deslizador() { return GameObject.Find("Volumen").GetComponent<Slider>(); }

    [Fact]
    public void FirstLaunchWritesTheDefaultsAndOpensTheMainMenuAfterEsperaSecs()
    {
        // The first Perfil frame is expected to have written every default, with DoOnce set to 69;
        // the next test shows that 69 stops later overwriting.
        Motor.Escena("Perfil");

        Assert.Equal(1f, PlayerPrefs.GetFloat("Musica"));
        Assert.Equal(1, PlayerPrefs.GetInt("Dificultad"));
        Assert.Equal(1, PlayerPrefs.GetInt("Block_area"));
        Assert.Equal(11, PlayerPrefs.GetInt("Block_area_Medium"));
        Assert.Equal(21, PlayerPrefs.GetInt("Block_area_Hard"));
        Assert.Equal(0, PlayerPrefs.GetInt("Obvivel_Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Hi_area_1"));
        Assert.Equal(69, PlayerPrefs.GetInt("DoOnce"));

        // After 30 frames in all the profile scene is still loaded; the main menu loads on the
        // 31st, about one second in.
        Motor.Corre(29 * Motor.Paso);
        Assert.Equal(Perfil, Application.loadedLevel);
        Motor.Corre(Motor.Paso);
        Assert.Equal(MainMenu, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("MM"));
    }

    /// <summary>
    /// DoOnce 0 counts as a first launch and resets every changed value to its default, while
    /// DoOnce 69 leaves the values as they were set.
    /// </summary>
    [Theory]
    [InlineData(0, true)]
    [InlineData(69, false)]
    public void OnlyAFirstLaunchOverwritesChangedPrefs(int doOnce, bool primera)
    {
        Scenes.Register();
        PlayerPrefs.SetInt("DoOnce", doOnce);
        PlayerPrefs.SetFloat("Musica", 0.4f);
        PlayerPrefs.SetInt("Dificultad", 3);
        PlayerPrefs.SetInt("Block_area", 5);
        PlayerPrefs.SetInt("Block_area_Medium", 14);
        PlayerPrefs.SetInt("Block_area_Hard", 23);
        PlayerPrefs.SetInt("Obvivel_Coins", 40);
        PlayerPrefs.SetInt("Hi_area_1", 900);

        Host.LoadScene("Perfil");
        Motor.Corre(Motor.Paso);

        Assert.Equal(primera ? 1f : 0.4f, PlayerPrefs.GetFloat("Musica"));
        Assert.Equal(primera ? 1 : 3, PlayerPrefs.GetInt("Dificultad"));
        Assert.Equal(primera ? 1 : 5, PlayerPrefs.GetInt("Block_area"));
        Assert.Equal(primera ? 11 : 14, PlayerPrefs.GetInt("Block_area_Medium"));
        Assert.Equal(primera ? 21 : 23, PlayerPrefs.GetInt("Block_area_Hard"));
        Assert.Equal(primera ? 0 : 40, PlayerPrefs.GetInt("Obvivel_Coins"));
        Assert.Equal(primera ? 0 : 900, PlayerPrefs.GetInt("Hi_area_1"));
        Assert.Equal(primera ? 69 : doOnce, PlayerPrefs.GetInt("DoOnce"));
        // Either way the main menu is loaded within a second.
        Motor.Corre(1);
        Assert.Equal(MainMenu, Application.loadedLevel);
    }

    [Fact]
    public void MenuButtonsStoreChoicesSetQualityQuitOpenAnAddressAndLoadAScene()
    {
        Motor.Escena("MainMenu");

        // Buttons get their argument through SendMessage: an area number, a difficulty, or a
        // quality level, with both 0 and 4 applied to QualitySettings.
        Motor.Pulsa("MM", "Boton_NumeroNivel", 2);
        Assert.Equal(2, PlayerPrefs.GetInt("area"));
        Motor.Pulsa("MM", "Boton_Dificultad", 3);
        Assert.Equal(3, PlayerPrefs.GetInt("Dificultad"));
        Motor.Pulsa("MM", "Boton_Graphics", 0);
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Motor.Pulsa("MM", "Boton_Graphics", 4);
        Assert.Equal(4, QualitySettings.GetQualityLevel());
        // Opening an address is recorded by the host and does not count as quitting.
        Motor.Pulsa("MM", "Boton_OpenURl", "https://example.org/");
        Assert.Equal(new[] { "https://example.org/" }, Host.OpenedURLs);
        Assert.False(Host.QuitCalled);
        Motor.Pulsa("MM", "Boton_Quit", 0);
        Assert.True(Host.QuitCalled);

        Assert.Equal(MainMenu, Application.loadedLevel);
        // Loading Carga by name gives index 2 and its Consejo tip text.
        Motor.Pulsa("MM", "Boton_LoadLevel", "Carga");
        Assert.Equal(Carga, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("Consejo"));
    }

    [Fact]
    public void MuteUnmuteAndTheSliderDriveTheMusicVolume()
    {
        // Music starts at 0.6 so that unmute can be seen bringing back that earlier value.
        var mm = Menu(musica: 0.6f);
        var volumen = GameObject.Find("Volumen").GetComponent<Volumen>();
        var musica = GameObject.Find("Musica").GetComponent<MusicManagerMM>();
        Assert.Equal(0.6f, Deslizador().value);

        // Mute sets the stored volume, the Volumen value and the slider to zero at once; the audio
        // listener is checked after a few frames.
        Motor.Pulsa("MM", "Boton_Mute", 0);
        Assert.Equal(0f, PlayerPrefs.GetFloat("Musica"));
        Assert.Equal(0f, volumen.valor);
        Assert.Equal(0f, Deslizador().value);
        Motor.Corre(5 * Motor.Paso);
        Assert.Equal(0f, AudioListener.volume);

        // Unmute brings back 0.6 everywhere in the same frame, the listener included.
        Motor.Pulsa("MM", "Boton_unMute", 0);
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("Musica"));
        Assert.Equal(0.6f, volumen.valor);
        Assert.Equal(0.6f, Deslizador().value);
        Assert.Equal(0.6f, AudioListener.volume);

        // Moving the slider spreads 0.25 within two frames to the listener, the stored pref, the
        // menu's volumenOriginal and the music manager.
        Deslizador().value = 0.25f;
        Motor.Corre(2 * Motor.Paso);
        Assert.Equal(0.25f, AudioListener.volume);
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("Musica"));
        Assert.Equal(0.25f, mm.volumenOriginal);
        Assert.Equal(0.25f, musica.VolumenMusicas);
    }

    [Fact]
    public void AreaButtonsOpenUpToTheUnlockedArea()
    {
        // With Block_area at 1, only area 1 is open, shown with Area_abierta; area 2 is closed and
        // shows Area_cerrada.
        Menu(dificultad: 1, blockArea: 1);
        var area1 = GameObject.Find("Area_1").GetComponent<Button>();
        var area2 = GameObject.Find("Area_2").GetComponent<Button>();
        Assert.True(area1.interactable);
        Assert.Equal("Area_abierta", area1.image.sprite.name);
        Assert.False(area2.interactable);
        Assert.Equal("Area_cerrada", area2.image.sprite.name);

        // The buttons read the counter again, so raising it to 2 opens area 2 on the next frame.
        PlayerPrefs.SetInt("Block_area", 2);
        Motor.Corre(Motor.Paso);
        Assert.True(area2.interactable);
        Assert.Equal("Area_abierta", area2.image.sprite.name);
    }

    /// <summary>
    /// Difficulty picks the counter compared with AreaNum: 1 uses Block_area (3), 2 uses
    /// Block_area_Medium (13) and 3 uses Block_area_Hard (23). An area up to the counter opens with
    /// MySpriteWeno, and one past it closes with MySpriteDenegado; for example, difficulty 2 with
    /// area 14 &gt; 13 closes. Difficulty 0 or 4 leaves the button's state and sprite as they were.
    /// </summary>
    [Theory]
    [InlineData(1, 3, false, true, "Weno")]
    [InlineData(1, 4, true, false, "Denegado")]
    [InlineData(2, 13, false, true, "Weno")]
    [InlineData(2, 14, true, false, "Denegado")]
    [InlineData(3, 23, false, true, "Weno")]
    [InlineData(3, 24, true, false, "Denegado")]
    [InlineData(0, 1, false, false, "Antes")]
    [InlineData(4, 30, true, true, "Antes")]
    public void Blk_AreaReadsTheCounterOfTheDifficulty(int dificultad, int areaNum, bool antes, bool abierto, string sprite)
    {
        PlayerPrefs.SetInt("Dificultad", dificultad);
        PlayerPrefs.SetInt("Block_area", 3);
        PlayerPrefs.SetInt("Block_area_Medium", 13);
        PlayerPrefs.SetInt("Block_area_Hard", 23);
        // Blk_Area is built by hand on a bare object with an Image, so the expected sprite can be
        // read from the button's image.
        var area = Motor.Pon<Blk_Area>("Area");
        area.gameObject.AddComponent<Image>().sprite = new Sprite { name = "Antes" };
        area.MyButton = area.gameObject.AddComponent<Button>();
        area.MyButton.interactable = antes;
        area.AreaNum = areaNum;
        area.MySpriteWeno = new Sprite { name = "Weno" };
        area.MySpriteDenegado = new Sprite { name = "Denegado" };

        Motor.Corre(Motor.Paso);

        Assert.Equal(abierto, area.MyButton.interactable);
        Assert.Equal(sprite, area.MyButton.image.sprite.name);
    }

    [Fact]
    public void CargaShowsATipAndLoadsPlay_GameOneSecondAfterItStarts()
    {
        // Forty seeds are expected to show only the five known tips, and each of them at least
        // once.
        var consejos = new Advices();
        var todos = new[] { consejos.Advice_1, consejos.Advice_2, consejos.Advice_3, consejos.Advice_4, consejos.Advice_5 };
        var vistos = new HashSet<string>();
        Scenes.Register();
        for (int semilla = 0; semilla < 40; semilla++)
        {
            Random.InitState(semilla);
            Host.LoadScene("Carga");
            Motor.Corre(Motor.Paso);
            var texto = GameObject.Find("Consejo").GetComponent<Text>().text;
            Assert.Contains(texto, todos);
            vistos.Add(texto);
        }
        Assert.Equal(5, vistos.Count);

        // area and Dificultad are set before Play_Game loads, as Motor.Juego also does.
        PlayerPrefs.SetInt("area", 1);
        PlayerPrefs.SetInt("Dificultad", 1);
        // Counting the frame after the last load, Carga stays for 30 frames and Play_Game loads on
        // the 31st; GameManager exists one frame later.
        Motor.Corre(29 * Motor.Paso);
        Assert.Equal(Carga, Application.loadedLevel);
        Motor.Corre(Motor.Paso);
        Assert.Equal(PlayGame, Application.loadedLevel);
        Motor.Corre(Motor.Paso);
        Assert.NotNull(GameObject.Find("GameManager"));
    }
}
