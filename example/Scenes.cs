/*
 * Builds in code every prefab and scene the game uses. Register first creates the shared templates
 * into static fields: the impact bullet, the portal effect, two arrows, the coin, two enemies and
 * fourteen towers. It then registers four scene builders and two area assets. Area runs
 * immediately inside Register and reads those fields, so the templates have to exist first. Scene
 * builders run when their scene loads and wire component fields directly, or through Set's
 * reflection for numbered field names. The small helpers at the bottom create parented children,
 * colliders, texts, images and sprites or clips that carry only a name.
 */
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	static Transform bala;
	static Transform moneda;
	static Transform portalFx;
	static Transform flecha;
	static Transform flechaAerea;
	static Transform enemigoTierra;
	static Transform enemigoAire;
	/// <summary>
	/// Both arrays are sized 15 so that tower n sits at index n, and index 0 stays unused. Torre
	/// fills them; PlayGame and Area read them later.
	/// </summary>
	static Transform[] torres;
	static GameObject[] radios;

	public static void Register() {
		// The bullet template has MatameEn 2, a BalaImpact component and a trigger sphere of
		// radius 0.2 before it becomes a prefab.
		var impacto = Efimero("Bala", 2);
		impacto.AddComponent<BalaImpact>();
		Esfera(impacto, 0.2f, true);
		bala = Host.Prefab(impacto).transform;
		portalFx = Host.Prefab(Efimero("Portal_FX", 1)).transform;
		flecha = Flecha("Flecha", 2);
		flechaAerea = Flecha("Flecha_Aerea", 2.5f);
		moneda = Moneda();
		enemigoTierra = Enemigo("Enemigo_Tierra", false, 60, 2);
		enemigoAire = Enemigo("Enemigo_Aire", true, 40, 2.5f);
		torres = new Transform[15];
		radios = new GameObject[15];
		// Towers are built before the areas below because Area copies radios[n] into each shop
		// entry. PlayGame also reads torres[n] later.
		for (int n = 1; n <= 14; n++) Torre(n);

		Host.AddScene("Perfil", Perfil);
		Host.AddScene("MainMenu", MainMenu);
		Host.AddScene("Carga", Carga);
		Host.AddScene("Play_Game", PlayGame);
		// Area 1 has 120 money, 3 ground and 2 air enemies, one path and all 14 towers for sale.
		// Area 2 has 150 money, 4 ground and 3 air enemies, a double path, and towers 13 and 14
		// switched off because n > 12.
		Host.AddAsset("Area_1", Area(1, 120, 3, 2, false, 14));
		Host.AddAsset("Area_2", Area(2, 150, 4, 3, true, 12));
	}

	static void Perfil() {
		// The profile object starts with esperaSecs 1, next to a Vsync object.
		new GameObject("Perfil").AddComponent<ObviVel_Perfil>().esperaSecs = 1;
		new GameObject("Vsync", typeof(Vsync));
	}

	static void MainMenu() {
		var mm = new GameObject("MM").AddComponent<MM_Java_UI_Listener>();
		var volumen = new GameObject("Volumen").AddComponent<Volumen>();
		// The slider lives on the Volumen object itself, and Volumen and MM hold references to
		// each other.
		volumen.deslizador = volumen.gameObject.AddComponent<Slider>();
		volumen.MM = mm.gameObject;
		mm.volObj = volumen.gameObject;
		new GameObject("Musica", typeof(MusicManagerMM));
		for (int area = 1; area <= 2; area++) {
			// There is one button per area number, 1 and 2, each holding an open sprite and a
			// locked sprite.
			var boton = new GameObject("Area_" + area, typeof(Image)).AddComponent<Blk_Area>();
			boton.AreaNum = area;
			boton.MyButton = boton.gameObject.AddComponent<Button>();
			boton.MySpriteWeno = Arte("Area_abierta");
			boton.MySpriteDenegado = Arte("Area_cerrada");
		}
	}

	static void Carga() {
		new GameObject("Carga", typeof(Carga_areas));
		new GameObject("Consejo", typeof(Text), typeof(Advices));
	}

	static void PlayGame() {
		var gm = new GameObject("GameManager").AddComponent<GameManager>();
		for (int n = 1; n <= 14; n++) {
			// Tower n costs 40 + 10n money and 5n of the second currency. Tower 1 costs 50 and 5;
			// tower 14 costs 180 and 70.
			Set(gm, "PrecioTorre" + n, 40 + 10 * n);
			Set(gm, "PrecioTorre" + n + "_ObviVel", 5 * n);
		}

		var listener = new GameObject("Java_UI_listener", typeof(AudioSource)).AddComponent<Java_UI_Listener>();
		listener.ReproductorXtra = Hijo("ReproductorXtra", listener.gameObject);
		listener.ReproductorXtra.AddComponent<AudioSource>();
		listener.SonidoSinFondos = Sonido("SinFondos");
		listener.SonidoCompra = Sonido("Compra");
		listener.SonidoCompraB = Sonido("CompraB");
		listener.SonidoVenta = Sonido("Venta");
		listener.SonidoVentaB = Sonido("VentaB");
		// Each Torre_n field receives the prefab built by Register, so Register must have run
		// before this scene loads.
		for (int n = 1; n <= 14; n++) Set(listener, "Torre_" + n, torres[n]);

		var canvas = new GameObject("Canvas");
		var superior = Hijo("Panel_Superior", canvas);
		Texto("Dinero_Text", superior);
		Texto("Dinero_OBVIVEL_Texto", superior);
		Texto("Oleada_Texto", superior);
		Hijo("EasyTouchControlsCanvas", canvas);
		Hijo("AntiTouch", canvas);
		var danyo = Imagen("Panel_Danyo", canvas);
		// An alpha of 0 leaves the red damage panel fully transparent when it is created.
		danyo.color = new Color(1, 0, 0, 0);
		danyo.gameObject.AddComponent<Panel_danyo>();
		Panel("Panel_Compra_Torre", canvas);

		var info = Panel("Panel_Info", canvas);
		foreach (var nombre in new[] { "Creature_Type", "Creature_Description", "Creature_Stats", "Damage_Balas_Text", "Damage_Rayo_Text",
			"Damage_Quimico_Text", "Damage_Impacto_Text", "Damage_Fuego_Text", "Damage_Explosion_Text" }) Texto(nombre, info);
		Imagen("Creature_Image", info);
		Hijo("Vida_Slider", info).AddComponent<Slider>();

		var infoTorre = Panel("Panel_Info_Torre", canvas);
		foreach (var nombre in new[] { "Torre_Type", "Torre_Description", "Torre_Stats", "Torre_Stats2", "Damage_Text", "Radius_Text", "Cadencia_Text" })
			Texto(nombre, infoTorre);
		foreach (var nombre in new[] { "Torre_Image", "Tipo_Damage", "Damage_Image", "Button_OFF" }) Imagen(nombre, infoTorre);
		foreach (var nombre in new[] { "Button_mas_danyo", "Button_mas_Radio", "Button_mas_Cadencia" }) Imagen(nombre, infoTorre).gameObject.AddComponent<Button>();
		Hijo("Torre_Slider", infoTorre).AddComponent<Slider>();
		Texto("Contenedor_textos", infoTorre, "Destroy creatures to level up the tower");
		Texto("Panel_Venta_Torre", infoTorre, "Sell this tower?").gameObject.SetActive(false);
		// Panel adds an Animator to each panel, and that is the component fetched here for the
		// listener.
		listener.UI_InfoTorreAnimator = infoTorre.GetComponent<Animator>();
		listener.UI_InfoAnimator = info.GetComponent<Animator>();

		var menus = new GameObject("Contenedor_Winner_Looser").AddComponent<Contenedor_Winner_Looser>();
		// Menu returns each end-of-game menu already deactivated.
		menus.MenuWinner = Menu("Menu_Winner", menus.gameObject, "You win");
		menus.MenuLooser = Menu("Menu_Looser", menus.gameObject, "You lose");

		var camara = new GameObject("Main Camera", typeof(Camera));
		// "MainCamera" is the tag that Unity's Camera.main looks up.
		camara.tag = "MainCamera";
		camara.transform.position = new Vector3(0, 15, -12);
		var limites = camara.AddComponent<CamController>();
		// With a null parent, the four limit markers become root objects at x = 20, x = −20, z =
		// 20 and z = −30. The camera starts at (0, 15, −12).
		limites.Limitador_Drcha = Hijo("Limitador_Drcha", null, 20, 0, 0);
		limites.Limitador_Izq = Hijo("Limitador_Izq", null, -20, 0, 0);
		limites.Limitador_Arriba = Hijo("Limitador_Arriba", null, 0, 0, 20);
		limites.Limitador_Abajo = Hijo("Limitador_Abajo", null, 0, 0, -30);
	}

	static GameObject Menu(string nombre, GameObject padre, string titulo) {
		var menu = Texto(nombre, padre, titulo).gameObject;
		// Each menu gets its four result texts, each with its own display component, as children.
		Texto("Score_Text", menu).gameObject.AddComponent<Score_en_pausa>();
		Texto("Dinero_Ganado_Text", menu).gameObject.AddComponent<EarnedDinero>();
		Texto("Monedas_Ganadas_Text", menu).gameObject.AddComponent<EarnedDineroObvivel>();
		Texto("Extra_Text", menu).gameObject.AddComponent<Extra>();
		// The menu is deactivated only after its children are added, so it starts hidden with its
		// children already in place.
		menu.SetActive(false);
		return menu;
	}

	static GameObject Area(int numero, int dinero, int tierra, int aire, bool dobleCamino, int disponibles) {
		var area = new GameObject("Area_" + numero);
		var campo = Hijo("Contenedor_area", area);
		Hijo("Suelo", campo);
		// Along z the layout runs: spline start at −10, platforms at −4 and 0, portal at 5 and the
		// defended objective at 9.
		var spline = Hijo("Spline_1", campo, 0, 0, -10).transform;
		Plataforma("Plataforma_1", campo, 1.5f, -4);
		Plataforma("Plataforma_2", campo, -1.5f, 0);

		var portal = Hijo("Portal", campo, 0, 0, 5).AddComponent<ElPortal>();
		portal.pt = 1;
		portal.FX = portalFx;
		// The portal and the objective use trigger colliders. Platforms use solid boxes.
		Esfera(portal.gameObject, 0.5f, true);

		var objetivo = Hijo("Objetivo_a_Defender", campo, 0, 0, 9).AddComponent<Objetivo_a_Defender>();
		objetivo.Vida = 30;
		Caja(objetivo.gameObject, 2, true);
		// The objective's health bar sits 2 units above it and points back at the objective
		// through MiVidaObjecto.
		var barra = Hijo("Vida_Base", objetivo.gameObject, 0, 2, 0).AddComponent<FaceCam_Objetivo>();
		barra.MiVidaObjecto = objetivo.gameObject;
		barra.MiTrianguloObjecto = Hijo("Barra_Base", barra.gameObject);
		barra.MiTrianguloObjecto.AddComponent<Renderer>();
		barra.greenColor = Color.green;
		barra.redColor = Color.red;

		var opciones = Hijo("Opciones_Area", area, 0, 0, -10).AddComponent<OpcionesArea>();
		opciones.DineroPaGastar = dinero;
		opciones.ContenedorSRS = flecha;
		opciones.ContenedorSRA = flechaAerea;
		// Both SRS_a and SRS_b slots get the same ground arrow prefab and are told apart by their
		// _PT values, 1 and 2.
		opciones.ContenedorSRS_a = flecha;
		opciones.ContenedorSRS_b = flecha;
		opciones.ContenedorSRS_a_PT = 1;
		opciones.ContenedorSRS_b_PT = 2;
		opciones.esperaSRS_a_b = 1;
		opciones.Doble_Camino = dobleCamino;
		opciones.DuracionRecorrido = 9.5f;
		opciones.DuracionRecorridoAereo = 7.6f;

		var tienda = Hijo("Tienda", area);
		for (int n = 1; n <= 14; n++) {
			var entrada = Hijo("Compra_torre_" + n, tienda);
			var precios = entrada.AddComponent<Pasaprecios>();
			// TorrePrefab receives the Radio child of tower n as recorded in radios[n], not the
			// prefab returned by Host.Prefab.
			precios.TorrePrefab = radios[n];
			precios.TxT_Damage = Texto("Danyo_Torre_" + n, entrada);
			precios.TxT_Radio = Texto("Radio_Torre_" + n, entrada);
			precios.TxT_Cadencia = Texto("Cadencia_Torre_" + n, entrada);
			// Compra_torre_n and Desactivar_Torre_n are reached through Set because their names
			// carry the tower number.
			Set(opciones, "Compra_torre_" + n, entrada);
			// Entries above the available count are flagged. With disponibles 12, towers 13 and 14
			// get true and the rest get false.
			Set(opciones, "Desactivar_Torre_" + n, n > disponibles);
		}

		var iconoTierra = Imagen("Oleada_Tierra", area).gameObject;
		var iconoAire = Imagen("Oleada_Aire", area).gameObject;
		var primera = Oleada("Oleada_1", area, spline, enemigoTierra, tierra, iconoTierra, iconoAire);
		var ultima = Oleada("Oleada_2", area, spline, enemigoAire, aire, iconoTierra, iconoAire);
		// The first wave is the ground wave and links to the second, air wave. The air wave is the
		// last one and starts inactive.
		primera.Esta_Oleada_Tierra = true;
		primera.SoyPrimeraOleada = true;
		primera.Siguiente_Oleada = ultima.gameObject;
		primera.Siguiente_Oleada_Aire = true;
		ultima.Esta_Oleada_Aire = true;
		ultima.SoyUltimaOleada = true;
		ultima.gameObject.SetActive(false);
		return Host.Prefab(area);
	}

	static Test_oleada_X Oleada(string nombre, GameObject area, Transform spline, Transform enemigo, int cantidad, GameObject iconoTierra, GameObject iconoAire) {
		var oleada = Hijo(nombre, area).AddComponent<Test_oleada_X>();
		oleada.Spline_1 = spline;
		oleada.Enemigo1_1 = enemigo;
		oleada.Oleada1_1Cantidad = cantidad;
		// Every wave uses the same interval values, 2 and 3, and both waves share the two wave
		// icons and the spline start.
		oleada.IntervaloOleada1_1 = 2;
		oleada.IntervaloNextOleada = 3;
		oleada.UI_Tierra = iconoTierra;
		oleada.UI_Aire = iconoAire;
		oleada.graf_Tierra = Arte("Oleada_Tierra");
		oleada.graf_Aire = Arte("Oleada_Aire");
		return oleada;
	}

	static void Plataforma(string nombre, GameObject campo, float x, float z) {
		var plataforma = Hijo(nombre, campo, x, 0, z).AddComponent<Plataforma_Torre>();
		Caja(plataforma.gameObject, 1.5f, false);
		plataforma.MiSilo = Hijo("Silo", plataforma.gameObject);
		plataforma.MiSilo.AddComponent<Animation>();
		plataforma.Plataforma = Hijo("Elevador", plataforma.MiSilo);
		plataforma.MiAnclaje = Hijo("Anclaje", plataforma.Plataforma).transform;
	}

	static void Torre(int n) {
		var torre = new GameObject("Torre_" + n);
		var torreta = Hijo("Torreta_" + n, torre);
		// The turret gets a solid unit box. The Radio child gets a trigger sphere for range.
		Caja(torreta, 1, false);
		var radio = Hijo("Radio", torre);
		radio.AddComponent<AudioSource>();
		Esfera(radio, 1, true);
		var anillo = Hijo("RadioGraf", radio);
		anillo.AddComponent<Renderer>();
		anillo.AddComponent<Rotame>().VelocidadRotacion = 45;
		anillo.AddComponent<RadioGraf>().MiTorreta = torreta;
		// Scaling Radio by 3 also scales its radius-1 trigger sphere and the RadioGraf ring, so
		// the range sphere spans 3 units in world space.
		radio.transform.localScale = new Vector3(3, 3, 3);

		var ui = torreta.AddComponent<UI_Torretas>();
		// This sets the SoyTorre{n} flag, and Attack picks its firing block from exactly these
		// flags.
		Set(ui, "SoyTorre" + n, true);
		ui.MiRadio = radio;
		ui.Yomismo = torreta;
		ui.MiContenedor = torre;
		ui.MiNombre = "Torre " + n;
		ui.MiDescripcion = "Tower type " + n;
		ui.MiStats = "Level 1";
		ui.MiImagen = Arte("Torre_" + n);
		ui.MiImagenTier2 = Arte("Torre_" + n + "_Tier2");
		ui.MiImagenTier3 = Arte("Torre_" + n + "_Tier3");
		ui.ImagenDamageBalas = Arte("Balas");
		ui.ImagenDamageExplosivo = Arte("Explosivo");
		ui.ImagenDamageFuego = Arte("Fuego");
		ui.ImagenDamageQuimico = Arte("Quimico");
		ui.ImagenDamageElectrico = Arte("Electrico");
		ui.ImagenDamageImpacto = Arte("Impacto");
		ui.ImagenDamage = Arte("Mas_Danyo");
		ui.ImagenRadius = Arte("Mas_Radio");
		ui.ImagenCadencia = Arte("Mas_Cadencia");
		ui.ImagenNo = Arte("Sin_Nivel");
		ui.ImagenTorreOn = Arte("Torre_On");
		ui.ImagenTorreOff = Arte("Torre_Off");
		// XP needed grows by 10 per level: 10 for level 1 up to 100 for level 10.
		for (int nivel = 1; nivel <= 10; nivel++) Set(ui, "XpParaElNv" + nivel, 10f * nivel);
		ui.SubidaNivelDamage = 5;
		ui.SubidaNivelRadius = 0.5f;
		// Level-up step values are 5 for damage, 0.5 for radius and −0.1 for Cadencia.
		ui.SubidaNivelCadencia = -0.1f;
		var subida = torreta.AddComponent<Particulas_subida_torre>();
		subida.MiTorre = torreta;
		subida.particulas = Hijo("Particulas", torreta);
		subida.particulas.SetActive(false);

		var r = radio.AddComponent<Radio>();
		r.MiTorre = torreta;
		r.Municion = bala;
		// Damage grows by 5 per tower number: tower 1 gets 20 and tower 14 gets 85.
		r.Danyo = 15 + 5 * n;
		r.Cadencia = 1.5f;
		r.RotacionTorreta = 5;
		// Tower 10 targets air only and tower 12 ground only. Every other tower number takes both.
		r.TierraAire = n != 10 && n != 12;
		r.AireSolo = n == 10;
		r.TierraSolo = n == 12;
		// Each tower number gets exactly one damage type: bullets for 1, 6 and 8; electric for 2,
		// 5 and 7; explosive for 3 and 9; chemical for 4 and 11; fire for 10; impact for 12 to 14.
		r.DanyoTipoBalas = n == 1 || n == 6 || n == 8;
		r.DanyoTipoElectrico = n == 2 || n == 5 || n == 7;
		r.DanyoTipoExplosivo = n == 3 || n == 9;
		r.DanyoTipoQuimico = n == 4 || n == 11;
		r.DanyoTipoFuego = n == 10;
		r.DanyoTipoImpacto = n >= 12;
		r.SonidoDisparo = Sonido("Disparo");
		r.SonidoDisparoB = Sonido("DisparoB");
		r.SonidoDisparoC = Sonido("DisparoC");
		r.SonidoXtra = Sonido("Xtra");
		r.SonidoRecarga = Sonido("Recarga");
		r.TiempoSonidoRecarga = 0.5f;
		r.Contenedor_Tiers = Hijo("Contenedor_Tiers", torre, 0, 1, 0);
		r.PosicionIdle = Hijo("PosicionIdle", torre, 0, 1, 3);
		// Index 0 of tiers is unused, and tiers[t] holds tier t. Only the tier 1 containers and
		// bases start active.
		var tiers = new GameObject[4];
		for (int t = 1; t <= 3; t++) {
			tiers[t] = Hijo("Tier" + t + "_Contenedor", r.Contenedor_Tiers);
			var pie = Hijo("Tier" + t + "_Contenedor_Base", torre);
			tiers[t].SetActive(t == 1);
			pie.SetActive(t == 1);
			Set(r, "Tier" + t + "_Contenedor", tiers[t]);
			Set(r, "Tier" + t + "_Contenedor_Base", pie);
		}
		r.CannonAnim = Hijo("CannonAnim", tiers[1]);
		r.CannonAnimB = Hijo("CannonAnimB", tiers[2]);
		r.CannonAnimC = Hijo("CannonAnimC", tiers[3]);
		foreach (var anim in new[] { r.CannonAnim, r.CannonAnimB, r.CannonAnimC }) anim.AddComponent<Animation>();
		foreach (var c in new[] { "", "Tier2A", "Tier2B", "Tier2C", "Tier3A", "Tier3B", "Tier3C", "Tier3D", "Tier3E", "Tier3F" }) {
			// The suffix picks the container. "" means tier 1, while c[4] of "Tier2A" or "Tier3F"
			// is the tier digit, 2 or 3. Each cannon fills the Posicioncanon, MuzzleFlash and
			// Torre3_misile_esconder fields with that suffix, which are the fields Attack uses.
			var canon = Hijo("Posicioncanon" + c, tiers[c == "" ? 1 : c[4] - '0'], 0, 0, 0.6f);
			Set(r, "Posicioncanon" + c, canon);
			Set(r, "MuzzleFlash" + c, canon.AddComponent<ParticleSystem>());
			Set(r, "Torre3_misile_esconder" + c, Hijo("Misil" + c, canon));
		}
		for (int i = 0; i <= 5; i++) {
			// The names run ReproductorXtra, ReproductorXtra1 … ReproductorXtra5. Set uses each
			// object's name as the field name, so these names have to match Radio's fields.
			var reproductor = Hijo(i == 0 ? "ReproductorXtra" : "ReproductorXtra" + i, torre);
			reproductor.AddComponent<AudioSource>();
			Set(r, reproductor.name, reproductor);
		}
		// The prefab goes to torres[n] for the listener, while the unprefabbed Radio child goes to
		// radios[n] for the shop.
		torres[n] = Host.Prefab(torre).transform;
		radios[n] = radio;
	}

	static Transform Enemigo(string nombre, bool aire, float vida, float velocidad) {
		var cuerpo = new GameObject(nombre);
		cuerpo.tag = "Enemigo";
		// The "Enemigo" tag and the SplineAnimator speed are set on the root. Ground enemies get
		// speed 2 and air enemies 2.5.
		cuerpo.AddComponent<SplineAnimator>().speed = velocidad;
		Esfera(cuerpo, 0.5f, false);
		var e = cuerpo.AddComponent<Enemigo>();
		e.Vida = vida;
		e.HagoDanyo = 10;
		e.ValorEnXp = 5;
		e.ValorEnDinero = 10;
		e.ValorEnPuntos = 200;
		e.TierraSolo = !aire;
		e.AireSolo = aire;
		// Ground enemies get chemical resistance 5, and air enemies get electric resistance 5.
		e.ResistenciaQuimica = aire ? 0 : 5;
		e.ResistenciaElectrica = aire ? 5 : 0;
		e.MiNombre = aire ? "Dron" : "Caminante";
		e.MiDescripcion = aire ? "Flies over the path" : "Walks the path";
		e.MiStats = "Health " + vida;
		e.MiImagen = Arte(nombre);
		// The air model is raised 2 units. The health quad and number quad both sit 3 units up.
		e.MiModelo = Hijo("Modelo", cuerpo, 0, aire ? 2 : 0, 0);
		e.MiQuadVida = Hijo("Vida", cuerpo, 0, 3, 0);
		var barra = e.MiQuadVida.AddComponent<FaceCam>();
		barra.MiVidaObjecto = cuerpo;
		barra.MiTrianguloObjecto = Hijo("Barra", e.MiQuadVida);
		barra.MiTrianguloObjecto.AddComponent<Renderer>();
		barra.greenColor = Color.green;
		barra.redColor = Color.red;
		e.Quad_number = Hijo("Quad_number", cuerpo, 0, 3, 0);
		var valor = e.Quad_number.AddComponent<MyValorTxT>();
		valor.MiEnemigo = cuerpo;
		valor.TEXT = e.Quad_number.AddComponent<TextMesh>();
		e.Explosion_FX = Hijo("Explosion_FX", cuerpo);
		e.FxDeath = Hijo("FxDeath", cuerpo);
		// The value text and both effect objects start hidden.
		foreach (var fx in new[] { e.Quad_number, e.Explosion_FX, e.FxDeath }) fx.SetActive(false);
		e.DineroObvivel = moneda;
		return Host.Prefab(cuerpo).transform;
	}

	static Transform Moneda() {
		var m = new GameObject("Moneda");
		m.tag = "ObviVelCoins";
		Esfera(m, 0.5f, false);
		var coins = m.AddComponent<Obvivel_Coins>();
		coins.MiContenedor = m;
		coins.MiText = Hijo("Valor_Moneda", m, 0, 1, 0);
		var valor = coins.MiText.AddComponent<MyValorObviVel>();
		valor.MiMoneda = m;
		valor.TEXT = coins.MiText.AddComponent<TextMesh>();
		coins.MiText.SetActive(false);
		return Host.Prefab(m).transform;
	}

	static Transform Flecha(string nombre, float velocidad) {
		var f = Efimero(nombre, 0);
		f.tag = "flecha";
		f.AddComponent<SplineAnimator>().speed = velocidad;
		return Host.Prefab(f).transform;
	}

	/// <summary>
	/// Destroy_en is pointed at its own object with MatameEn set to segundos.
	/// </summary>
	static GameObject Efimero(string nombre, float segundos) {
		var go = new GameObject(nombre);
		var fin = go.AddComponent<Destroy_en>();
		fin.Objetivo = go;
		fin.MatameEn = segundos;
		return go;
	}

	static GameObject Hijo(string nombre, GameObject padre, float x = 0, float y = 0, float z = 0) {
		var go = new GameObject(nombre);
		// `if (padre)` uses Unity's object test, so a null parent leaves the object at the root.
		// Position and scale are set after parenting, so both are local.
		if (padre) go.transform.parent = padre.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		go.transform.localScale = Vector3.one;
		return go;
	}

	static GameObject Panel(string nombre, GameObject padre) {
		var panel = Hijo(nombre, padre);
		panel.AddComponent<Animator>();
		return panel;
	}

	static Text Texto(string nombre, GameObject padre, string texto = "") {
		var t = Hijo(nombre, padre).AddComponent<Text>();
		t.text = texto;
		return t;
	}

	static Image Imagen(string nombre, GameObject padre) {
		return Hijo(nombre, padre).AddComponent<Image>();
	}

	static void Esfera(GameObject go, float radio, bool trigger) {
		var c = go.AddComponent<SphereCollider>();
		c.radius = radio;
		c.isTrigger = trigger;
	}

	static void Caja(GameObject go, float lado, bool trigger) {
		var c = go.AddComponent<BoxCollider>();
		c.size = new Vector3(lado, lado, lado);
		c.isTrigger = trigger;
	}

	static Sprite Arte(string nombre) {
		return new Sprite { name = nombre };
	}

	static AudioClip Sonido(string nombre) {
		return new AudioClip { name = nombre };
	}

	static void Set(object destino, string campo, object valor) {
		// Set needs a public instance field with exactly this name. A misspelled name makes
		// GetField return null, and SetValue then throws.
		destino.GetType().GetField(campo).SetValue(destino, valor);
	}
}
