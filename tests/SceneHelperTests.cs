/*
 * Tests small scene behaviours on hand-built objects instead of a loaded scene. These include
 * spinning and turning helpers, facing the camera, animation speed, waypoint settling, turret
 * targeting and idle turning, vsync and tutorial start-up, bullet removal, the portal, camera
 * limits and the wave spawner's timing. Each test builds its objects after a host reset, runs
 * frames with Motor or Host.Frame, and checks positions, rotations or active flags.
 */
using UnityEngine;
using Xunit;

public class SceneHelperTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each one starts from a reset host.
    /// </summary>
    public SceneHelperTests() { Host.Reset(); }

    [Fact]
    public void HelpersSpinTurnFaceAndSettle()
    {
        var camara = Motor.Pon<Camera>("Camara");
        camara.tag = "MainCamera";
        camara.transform.rotation = Quaternion.Euler(30, 45, 0);
        var fondo = Motor.Pon<Rotame_Fondo>("Fondo");
        // At 90 degrees a second, 0.5 s gives the 45 degrees checked below; GiraBase and GiraBaseY
        // turn at the same speed toward a target at 90, so they are expected halfway there.
        fondo.VelocidadRotacion = 90;
        var objetivo = new GameObject("Objetivo").transform;
        objetivo.rotation = Quaternion.Euler(0, 90, 0);
        var gira = Motor.Pon<GiraBase>("Gira");
        gira.yomismo = gira.gameObject; gira.target = objetivo; gira.speed = 90;
        var giraY = Motor.Pon<GiraBaseY>("GiraY");
        giraY.yomismo = giraY.gameObject; giraY.target = objetivo; giraY.speed = 90;
        var numero = Motor.Pon<FaceCamNumber>("Numero");
        var corre = Motor.Pon<Animation>("Corredor");
        corre.gameObject.AddComponent<Velocidad_Animation>().Velocidad = 2.5f;
        var suelo = Motor.Pon<BoxCollider>("Suelo", 50, 0, 0);
        suelo.size = new Vector3(10, 1, 10);
        // The point starts 5.5 above a box whose top is at y = 0.5 and is expected to settle at
        // 0.5 + 0.45 + Xtra 0.05 = 1.0.
        var punto = Motor.Pon<WaypointDistance>("Punto", 50, 5.5f, 0);
        punto.Xtra = 0.05f;
        var torreta = Motor.Pon<Torreta_1>("Torreta");
        torreta.Alcanze = 5; torreta.mask = 1; torreta.RotacionTorreta = 30;
        // A tagged enemy at x = 3 lies within Alcanze 5, so the turret is expected to take it as
        // Objetivo and face along +x, yaw 90.
        var enemigo = new GameObject("Enemigo") { tag = "Enemigo" };
        enemigo.transform.position = new Vector3(3, 0, 0);
        Motor.Esfera(enemigo, 0.5f, false);
        var torreta2 = Motor.Pon<Torreta_2>("Torreta2");
        torreta2.ObjetivoOn = true;

        // 0.5 s is 15 frames for every helper at once.
        Motor.Corre(0.5f);

        Assert.Equal(45, fondo.transform.eulerAngles.y, 0);
        Assert.Equal(45, gira.transform.eulerAngles.y, 0);
        Assert.Equal(45, giraY.transform.eulerAngles.y, 0);
        Assert.Equal(0, Quaternion.Angle(camara.transform.rotation, numero.transform.rotation), 1);
        Assert.Equal(2.5f, corre["Run"].speed);
        Assert.Equal(0.5f + 0.45f + 0.05f, punto.transform.position.y, 3);
        Assert.Same(enemigo, torreta.Objetivo);
        Assert.Equal(90, torreta.transform.eulerAngles.y, 0);
        Assert.False(torreta2.ObjetivoOn);
    }

    [Fact]
    public void Torreta_1TurnsToPosicionIdleWhenOnlyANonEnemyIsInRange()
    {
        var torreta = Motor.Pon<Torreta_1>("Torreta");
        torreta.Alcanze = 5; torreta.mask = 1; torreta.RotacionTorreta = 30;
        torreta.PosicionIdle = new GameObject("Idle");
        torreta.PosicionIdle.transform.position = new Vector3(-2, 0, 0);
        // The only collider in range is untagged, so no target is taken and the turret turns to
        // PosicionIdle at x = -2, yaw 270.
        Motor.Esfera(new GameObject("Roca"), 0.5f, false).transform.position = new Vector3(0, 0, 3);

        Motor.Corre(0.2f);

        Assert.Null(torreta.Objetivo);
        Assert.Equal(270, torreta.transform.eulerAngles.y, 0);
    }

    [Fact]
    public void StartHelpersTurnOffVsyncAndOpenTheTutorial()
    {
        Motor.Pon<Vsync>("Vsync");
        var tuto = Motor.Pon<Tutorial_Manager>("Tutorial");
        tuto.PanelTutorial = new GameObject("Panel");
        tuto.PanelTutorial.SetActive(false);
        tuto.Boton_Start = new GameObject("Start");
        tuto.cubo_block_tuto = new GameObject("Cubo");
        tuto.cubo_block_tuto.SetActive(false);

        // At 1.9 s the start button is off and the block cube is on, but the panel only opens
        // between 1.9 and 2.1 s.
        Motor.Corre(1.9f);

        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.False(tuto.Boton_Start.activeSelf);
        Assert.True(tuto.cubo_block_tuto.activeSelf);
        Assert.False(tuto.PanelTutorial.activeSelf);
        Motor.Corre(0.2f);
        Assert.True(tuto.PanelTutorial.activeSelf);
    }

    [Fact]
    public void BulletIsRemovedHalfASecondAfterTouchingAnEnemy()
    {
        var bala = Motor.Pon<BalaImpact>("Bala");
        Motor.Esfera(bala.gameObject, 0.2f, true);
        var roca = new GameObject("Roca");
        // For the first second the bullet overlaps only the untagged rock and must survive.
        Motor.Esfera(roca, 0.5f, false);
        var enemigo = new GameObject("Enemigo") { tag = "Enemigo" };
        enemigo.transform.position = new Vector3(5, 0, 0);
        Motor.Esfera(enemigo, 0.5f, false);
        Motor.Corre(1);
        Assert.True(bala);

        // Once the enemy is moved onto the bullet, Corre(0.45) runs 14 frames and the bullet is
        // still there; three frames later it is gone.
        enemigo.transform.position = Vector3.zero;
        Motor.Corre(0.45f);
        Assert.True(bala);
        Motor.Corre(0.1f);
        Assert.False(bala);
    }

    [Fact]
    public void PortalShowsItsFxAndMovesTheEnemyOn()
    {
        var portal = Motor.Pon<ElPortal>("Portal");
        Motor.Esfera(portal.gameObject, 1, true);
        // Both enemies inside the portal are expected to have their passedTime set to pt, 4.
        portal.pt = 4;
        portal.FX = Host.Prefab(new GameObject("FX")).transform;
        var enemigo = Motor.Pon<SplineAnimator>("Enemigo", 0, 0, 0.5f);
        enemigo.tag = "Enemigo";
        Motor.Esfera(enemigo.gameObject, 0.5f, false);
        var otro = Motor.Pon<SplineAnimator>("Otro", 0, 0, 0.5f);
        otro.tag = "Enemigo";
        Motor.Esfera(otro.gameObject, 0.5f, false);

        // In the first 0.1 s the FX appears at the enemy's z of 0.5 while the enemy has not moved;
        // in the next 0.1 s the enemy is expected to reach z 4.5.
        Motor.Corre(0.1f);
        Assert.Equal(0.5f, GameObject.Find("FX(Clone)").transform.position.z);
        Assert.Equal(0.5f, enemigo.transform.position.z);
        Motor.Corre(0.1f);
        Assert.Equal((4f, 4f), (enemigo.passedTime, otro.passedTime));
        Assert.Equal(4.5f, enemigo.transform.position.z, 3);
    }

    /// <summary>
    /// The limits sit at ±10 on x and z. A position inside them is kept, but one on or past a
    /// limit, such as x = 10 or z = -10, sends x and z back to 0 while y stays 7.
    /// </summary>
    [Theory]
    [InlineData(2, 3, 2, 3)]
    [InlineData(10, 3, 0, 0)]
    [InlineData(12, 3, 0, 0)]
    [InlineData(2, -10, 0, 0)]
    [InlineData(2, 11, 0, 0)]
    public void CameraGoesBackToItsStartOnOrPastALimit(float x, float z, float finalX, float finalZ)
    {
        var camara = Motor.Pon<CamController>("Camara");
        camara.Limitador_Drcha = new GameObject("Drcha"); camara.Limitador_Drcha.transform.position = new Vector3(10, 0, 0);
        camara.Limitador_Izq = new GameObject("Izq"); camara.Limitador_Izq.transform.position = new Vector3(-10, 0, 0);
        camara.Limitador_Arriba = new GameObject("Arriba"); camara.Limitador_Arriba.transform.position = new Vector3(0, 0, 10);
        camara.Limitador_Abajo = new GameObject("Abajo"); camara.Limitador_Abajo.transform.position = new Vector3(0, 0, -10);
        // One frame runs with the camera at the origin before it is moved, and x and z are
        // expected to return to that spot.
        Host.Frame(Motor.Paso);

        camara.transform.position = new Vector3(x, 7, z);
        Host.Frame(Motor.Paso);

        Assert.Equal(new Vector3(finalX, 7, finalZ), camara.transform.position);
    }

    [Theory]
    [InlineData(2, 1, 1, 1, "E0 0.0,E0 1.1,E1 4.1,E2 7.1,E3 10.2")]
    [InlineData(3, 0, 1, 2, "E0 0.0,E0 1.1,E0 2.1,E2 7.1,E3 10.2,E3 11.2")]
    public void Controlador_OleadasSpawnsItsGroupsInTurn(int e0, int e1, int e2, int e3, string llegadas)
    {
        var control = Motor.Pon<Controlador_Oleadas>("Oleadas");
        control.Spline_1 = new GameObject("Spline_1").transform;
        control.Enemigos = new Transform[4];
        for (int i = 0; i < 4; i++) control.Enemigos[i] = Host.Prefab(new GameObject("E" + i) { tag = "E" + i }).transform;
        control.E0_cantidad = e0; control.E1_cantidad = e1; control.E2_cantidad = e2; control.E3_cantidad = e3;
        control.E0IntervaloOleada = control.E1IntervaloOleada = control.E2IntervaloOleada = control.E3IntervaloOleada = 1;
        control.IntervaloOleada0A1 = control.IntervaloOleada1A2 = control.IntervaloOleada2A3 = control.IntervaloOleada3A4 = 2;
        Motor.Corre(1);
        // Nothing spawns until GameStarted is 1.
        Assert.Empty(GameObject.FindGameObjectsWithTag("E0"));
        PlayerPrefs.SetInt("GameStarted", 1);
        var vistas = new System.Collections.Generic.List<string>();
        // Logs each new spawn with its time by comparing each tag's live count with the entries
        // already logged for that tag; 450 frames cover 15 s.
        for (int f = 1; f <= 15 * 30; f++)
        {
            Host.Frame(Motor.Paso);
            for (int g = 0; g < 4; g++)
                if (GameObject.FindGameObjectsWithTag("E" + g).Length > vistas.FindAll(v => v.StartsWith("E" + g)).Count) vistas.Add("E" + g + " " + (f * Motor.Paso).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture));
        }
        Assert.Equal(llegadas, string.Join(",", vistas));
        // The spawner is expected to have cleared GameStarted by the end of the run.
        Assert.Equal(0, PlayerPrefs.GetInt("GameStarted"));
    }
}
