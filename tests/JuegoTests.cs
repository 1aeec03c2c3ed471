/*
 * Runs the game's scripts frame by frame through Host and checks scores, the saved record, game
 * over, wins, shots, movement, spawners, cameras and menu buttons. The constructor resets Host and
 * gives persistentDataPath a new temporary folder, then builds the tagged main camera whose
 * AudioSource the game-over checks read. Helpers make objects named after their tag, prefabs kept
 * out of the scene, and tagged colliders or contacts to send as messages. Start runs only inside
 * Host.Frame, so tests run a frame before any message that relies on it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JuegoTests {
	readonly GameObject camara;
	readonly AudioSource musica;

	/// <summary>
	/// xUnit makes a new instance for every test, so each test starts from Host.Reset, with an
	/// empty scene and timeScale 1, and gets its own temporary folder for the saved record.
	/// </summary>
	public JuegoTests() {
		Host.Reset();
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		camara = Objeto("MainCamera");
		camara.AddComponent<Camera>();
		musica = camara.AddComponent<AudioSource>();
	}

	/// <summary>
	/// SetActive(false) comes after the object entered the scene, so components added later to an
	/// inactive object get Awake but no OnEnable until it is switched on, and Host.Frame gives them
	/// no Start or Update.
	/// </summary>
	static GameObject Objeto(string tag = "Untagged", bool activo = true) {
		var objeto = new GameObject(tag) { tag = tag };
		objeto.SetActive(activo);
		return objeto;
	}
	static GameObject Prefab(string tag = "Untagged") {
		var prefab = GameObject.Prefab(tag);
		prefab.tag = tag;
		return prefab;
	}
	static T En<T>(float x, float y) where T : MonoBehaviour, new() {
		var componente = Objeto().AddComponent<T>();
		componente.transform.position = new Vector3(x, y, 0);
		return componente;
	}
	static Collider2D Choque(string tag) => Objeto(tag).AddComponent<Collider2D>();
	static Collision2D Contacto(string tag) => new Collision2D { gameObject = Objeto(tag) };
	/// <summary>
	/// Counts active scene objects that are not marked destroyed, so a Destroy counts only after
	/// the Host.Frame whose time reaches its delay.
	/// </summary>
	static int Cuantos(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
	static bool Gano(GameObject camaraWin, GameObject nave, GameObject joystick) =>
		camaraWin.activeSelf && !nave.activeSelf && !joystick.activeSelf;

	[Fact]
	public void BloquesYPuntasDanPuntos() {
		var puntuacion = Objeto().AddComponent<Puntuacion>();
		var bloque = Objeto().AddComponent<Bloque>();
		var puntas = Objeto().AddComponent<ExplocionPuntas>();
		var otrasPuntas = Objeto().AddComponent<ExplocionPuntas>();
		puntas.explocion = Prefab();
		// The frame runs Puntuacion.Start, which registers for IncrementarPuntos; contacts sent
		// before it would add nothing.
		Host.Frame(0.5f);

		// An Enemigo contact adds nothing, and two Player contacts on one block add a single
		// point.
		bloque.SendMessage("OnCollisionEnter2D", Contacto("Enemigo"));
		Assert.Equal(0, puntuacion.puntuacion);
		bloque.SendMessage("OnCollisionEnter2D", Contacto("Player"));
		bloque.SendMessage("OnCollisionEnter2D", Contacto("Player"));
		Assert.Equal(1, puntuacion.puntuacion);

		puntas.SendMessage("OnTriggerEnter2D", Choque("hielo"));
		otrasPuntas.SendMessage("OnTriggerEnter2D", Choque("Player"));
		Host.Frame(0.5f);
		// 16 is the block's 1 plus 15 from the spikes hit by ice; the spikes touched by the Player
		// add nothing, yet both are destroyed by this frame.
		Assert.Equal(16, puntuacion.puntuacion);
		Assert.False(puntas);
		Assert.False(otrasPuntas);
	}

	[Fact]
	public void ElRecordSeCargaYSeGuarda() {
		var archivo = Path.Combine(Application.persistentDataPath, "Datos.dat");
		File.WriteAllBytes(archivo, BitConverter.GetBytes(10));
		var estado = Objeto().AddComponent<EstadoJuego>();
		var segundo = Objeto().AddComponent<EstadoJuego>();
		var puntuacion = Objeto().AddComponent<Puntuacion>();
		var puntas = Objeto().AddComponent<ExplocionPuntas>();
		puntas.explocion = Prefab();
		Host.Frame(0.5f);
		Assert.Equal(10, estado.puntuacionMaxima);
		Assert.False(segundo);

		// No frame is needed here: the post reaches Puntuacion at once, and 15 points pass the
		// record of 10, so the record is raised and written back in the same call.
		puntas.SendMessage("OnTriggerEnter2D", Choque("hielo"));
		Assert.Equal(15, estado.puntuacionMaxima);
		Assert.Equal(BitConverter.GetBytes(15), File.ReadAllBytes(archivo));

		File.WriteAllBytes(archivo, new byte[8]);
		Host.Reset();
		var nuevo = Objeto().AddComponent<EstadoJuego>();
		Host.Frame(0.5f);
		Assert.Equal(0, nuevo.puntuacionMaxima);
	}

	[Fact]
	public void GameOverMuestraPuntuacionYRecord() {
		var estado = Objeto().AddComponent<EstadoJuego>();
		var puntuacion = Objeto().AddComponent<Puntuacion>();
		var cuadrado = Objeto(activo: false);
		var valores = cuadrado.AddComponent<ActualizarValoresEnGameOver>();
		valores.total = Objeto().AddComponent<TextMesh>();
		valores.record = Objeto().AddComponent<TextMesh>();
		valores.puntuacion = puntuacion;
		// Scores set after this frame still reach the texts, so the values are read when the
		// square is switched on, not at Start.
		Host.Frame(0.5f);
		estado.puntuacionMaxima = 30;
		puntuacion.puntuacion = 12;

		cuadrado.SetActive(true);
		Assert.Equal("12", valores.total.text);
		Assert.Equal("30", valores.record.text);
	}

	[Fact]
	public void ElHieloMataAlPersonaje() {
		var gameOver = camara.AddComponent<ActivarGameOver>();
		gameOver.gameOverClip = new AudioClip();
		gameOver.camaraGameOver = Objeto(activo: false);
		gameOver.cuadrado = Objeto(activo: false);
		var joystick = Objeto();
		var explocion2 = Objeto().AddComponent<Explocion2>();
		explocion2.explocion = Prefab();
		explocion2.camara = gameOver.camaraGameOver;
		explocion2.cuadrado = gameOver.cuadrado;
		explocion2.joystick = joystick;
		var explocion = Objeto().AddComponent<Explocion>();
		explocion.explocion = Prefab();
		explocion.camaraGameOver = gameOver.camaraGameOver;
		explocion.cuadrado = gameOver.cuadrado;
		explocion.Joystick = joystick;
		// A Metatiempo of 100 is far past the half-second this test runs, unlike the 0.5 that wins
		// in the next test.
		explocion.Metatiempo = 100;
		Host.Frame(0.5f);

		foreach (var personaje in new MonoBehaviour[] { explocion2, explocion }) {
			gameOver.camaraGameOver.SetActive(false);
			gameOver.cuadrado.SetActive(false);
			joystick.SetActive(true);
			musica.clip = new AudioClip();
			musica.loop = true;
			musica.Play();
			personaje.SendMessage("OnTriggerEnter2D", Choque("Player"));
			Assert.False(gameOver.camaraGameOver.activeSelf);

			personaje.SendMessage("OnTriggerEnter2D", Choque("hielo"));
			Assert.True(gameOver.camaraGameOver.activeSelf && gameOver.cuadrado.activeSelf);
			Assert.False(joystick.activeSelf);
			// Game over swaps the camera's music for gameOverClip, turns looping off and plays it.
			Assert.Same(gameOver.gameOverClip, musica.clip);
			Assert.False(musica.loop);
			Assert.True(musica.isPlaying);
		}
	}

	[Fact]
	public void SeGanaPorTiempoPorPiezasYPorGolpes() {
		var explocion = Objeto().AddComponent<Explocion>();
		explocion.Metatiempo = 0.5f;
		explocion.camaraWin = Objeto(activo: false);
		explocion.nave = Objeto();
		explocion.Joystick = Objeto();
		var puntaje = Objeto().AddComponent<Puntaje>();
		puntaje.meta = 2;
		puntaje.camarawin = Objeto(activo: false);
		puntaje.personaje = Objeto();
		puntaje.joystick = Objeto();
		var figura = Objeto().AddComponent<vidaFigura>();
		figura.metaBoos = 2;
		figura.textura = Prefab();
		figura.explocion = Prefab("explocion");
		figura.camaraWin = Objeto(activo: false);
		figura.nave = Objeto();
		figura.Joystick = Objeto();
		Host.Frame(0.5f);
		Assert.False(Gano(explocion.camaraWin, explocion.nave, explocion.Joystick));

		Host.Frame(0.5f);
		Assert.True(Gano(explocion.camaraWin, explocion.nave, explocion.Joystick));

		// One FiguraTetri and one ice hit are not enough for either goal, and the Player triggers
		// count for neither.
		puntaje.SendMessage("OnTriggerEnter2D", Choque("FiguraTetri"));
		puntaje.SendMessage("OnTriggerEnter2D", Choque("Player"));
		figura.SendMessage("OnTriggerEnter2D", Choque("hielo"));
		figura.SendMessage("OnTriggerEnter2D", Choque("Player"));
		Host.Frame(0.5f);
		Assert.False(Gano(puntaje.camarawin, puntaje.personaje, puntaje.joystick));
		Assert.False(Gano(figura.camaraWin, figura.nave, figura.Joystick));

		puntaje.SendMessage("OnTriggerEnter2D", Choque("FiguraTetri"));
		puntaje.SendMessage("OnTriggerEnter2D", Choque("FiguraTetri"));
		figura.SendMessage("OnTriggerEnter2D", Choque("hielo"));
		figura.SendMessage("OnTriggerEnter2D", Choque("hielo"));
		// Three pieces and three ice hits in all reach both goals; the figure is destroyed and one
		// explocion clone is left in the scene.
		Host.Frame(0.5f);
		Assert.True(Gano(puntaje.camarawin, puntaje.personaje, puntaje.joystick));
		Assert.True(Gano(figura.camaraWin, figura.nave, figura.Joystick));
		Assert.False(figura);
		Assert.Equal(1, Cuantos("explocion"));
	}

	[Fact]
	public void ElJugadorDisparaHielo() {
		var animaciones = Objeto("Player").AddComponent<Animaciones>();
		animaciones.anim = animaciones.gameObject.AddComponent<Animator>();
		animaciones.hielo = Prefab("hielo");
		animaciones.hielo.AddComponent<movimientoHielo>();
		animaciones.hielo.AddComponent<DestructorDeHielo>();
		Host.Frame(0.5f);

		// The tap sets ataque and instantiates the ice prefab, whose clone is the only hielo
		// object FindWithTag can see.
		animaciones.SendMessage("OnMouseDown");
		Assert.True(animaciones.anim.GetBool("ataque"));
		var disparo = GameObject.FindWithTag("hielo");
		Host.Frame(0.125f);
		Assert.True(animaciones.anim.GetBool("ataque"));
		Assert.Equal(2.5f, disparo.transform.position.x);
		Host.Frame(0.25f);
		Assert.False(animaciones.anim.GetBool("ataque"));

		// An Enemigo leaves the shot alone, while a pared destroys it by the next frame.
		disparo.SendMessage("OnTriggerEnter2D", Choque("Enemigo"));
		Host.Frame(0.5f);
		Assert.True(disparo);
		disparo.SendMessage("OnTriggerEnter2D", Choque("pared"));
		Host.Frame(0.5f);
		Assert.False(disparo);

		Objeto().AddComponent<Disparar>().bala = Prefab("bala");
		// Host.Frame clears buttonsDown at its end, so Fire1 counts for the first frame only and
		// one bala is made.
		Input.buttonsDown.Add("Fire1");
		Host.Frame(0.5f);
		Host.Frame(0.5f);
		Assert.Equal(1, Cuantos("bala"));
	}

	[Fact]
	public void PausaDetieneYReanudaElTiempo() {
		Objeto().AddComponent<Disparar>();
		// Pause is added before each frame because every frame clears it; Host.Reset puts
		// timeScale back to 1 for later tests.
		Input.buttonsDown.Add("Pause");
		Host.Frame(0.5f);
		Assert.Equal(0, Time.timeScale);
		Input.buttonsDown.Add("Pause");
		Host.Frame(0.5f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ElJugadorSeMuevePorJoystickYPorInclinacion() {
		var control = En<Control>(0, 0);
		control.velocidad = 4;
		var acelerometro = En<acelerometro>(0, 0);
		Input.axes["Vertical"] = -1;
		Input.acceleration = new Vector3(0, 2, 0);
		// Control's -2 is 4 × -1 × 0.5, that is velocidad times the Vertical axis times the
		// frame's deltaTime.
		Host.Frame(0.5f);
		Assert.Equal(-2, control.transform.position.y);
		Assert.Equal(2, acelerometro.transform.position.y);

		Host.Frame(0.5f);
		// The tilt keeps the position within the values pinned here, 3.74 above and -4.2 below,
		// instead of the 4 that a second step of 2 would give.
		Assert.Equal(3.74f, acelerometro.transform.position.y);
		Input.acceleration = new Vector3(0, -10, 0);
		Host.Frame(0.5f);
		Assert.Equal(-4.2f, acelerometro.transform.position.y);
	}

	[Fact]
	public void CajaHaceSaltarUnaVez() {
		var jugador = Objeto("Player");
		var cuerpo = jugador.AddComponent<Rigidbody2D>();
		var caja = Objeto().AddComponent<Caja>();
		caja.acceder = jugador.AddComponent<salto>();
		Host.Frame(0.5f);
		Assert.Equal(0, cuerpo.velocity.y);

		caja.SendMessage("OnMouseDown");
		Host.Frame(0.5f);
		Assert.Equal(caja.acceder.fuerzaSalto, cuerpo.velocity.y);
		// After the speed is cleared, a further frame leaves it at 0, because salto sets botonCaja
		// back to 0 after one jump.
		cuerpo.velocity = new Vector2(0, 0);
		Host.Frame(0.5f);
		Assert.Equal(0, cuerpo.velocity.y);
	}

	[Fact]
	public void LosObstaculosSeMuevenYGiran() {
		var puntas = En<Puntas>(0, 3);
		puntas.velocidad1 = 2;
		var puntas2 = En<puntas2>(0, -4);
		var trampa = En<trampa>(0, 0);
		trampa.velocidad = -3;
		var rotacion = En<Rotacion>(0, 0);
		rotacion.velocidad = 90;
		Host.Frame(0.5f);
		Assert.Equal(-1, puntas.velocidad1);
		Assert.Equal(5, puntas2.velocidad1);
		// trampa moves -3 × 0.5 = -1.5 on x, and Rotacion turns 90 × 0.5 = 45 degrees about z in
		// the half-second frame.
		Assert.Equal(-1.5f, trampa.transform.position.x);
		Assert.Equal(45, rotacion.transform.rotation.eulerAngles.z);

		// puntas2 sets velocidad1 to 5 at y -4 and to -5 at y 3, so its direction follows its
		// position.
		puntas2.transform.position = new Vector3(0, 3, 0);
		Host.Frame(0.5f);
		Assert.Equal(-5, puntas2.velocidad1);
	}

	[Fact]
	public void LosGeneradoresCreanObjetos() {
		var generador = Objeto().AddComponent<Generador2>();
		generador.obj = new[] { Prefab("Figura"), Prefab("Figura") };
		Objeto().AddComponent<spawnerbulletEnem>().figura1 = Prefab("bala");
		var activar = Objeto().AddComponent<ActivarGameO>();
		activar.Explocion = Prefab("explocion");
		Host.Frame(0.5f);
		Host.Frame(0.5f);
		Assert.Equal(1, Cuantos("Figura"));
		Assert.Equal(2, Cuantos("bala"));
		Host.Frame(1.5f);
		Assert.Equal(2, Cuantos("Figura"));

		activar.SendMessage("OnTriggerEnter", Objeto("Player").AddComponent<Collider>());
		Assert.Equal(0, Cuantos("explocion"));
		activar.SendMessage("OnTriggerEnter", Objeto("hielo").AddComponent<Collider>());
		Assert.Equal(1, Cuantos("explocion"));
	}

	[Fact]
	public void LosObjetosActivanYApaganCamaras() {
		var camaraH = Objeto(activo: false);
		// hongo starts inactive, so its CamaraHongo gets Awake but no Start or Update from
		// Host.Frame until it is switched on.
		var hongo = Objeto(activo: false);
		hongo.AddComponent<CamaraHongo>().camaraH = camaraH;
		var activarCamara = Objeto().AddComponent<ActivarCamara>();
		activarCamara.CamaraH = camaraH;
		// An Enemigo leaves camaraH off, yet the ActivarCamara is still destroyed by the next
		// frame.
		activarCamara.SendMessage("OnTriggerEnter2D", Choque("Enemigo"));
		Host.Frame(0.5f);
		Assert.False(camaraH.activeSelf);
		Assert.False(activarCamara);

		activarCamara = Objeto().AddComponent<ActivarCamara>();
		activarCamara.CamaraH = camaraH;
		activarCamara.SendMessage("OnTriggerEnter2D", Choque("Player"));
		Assert.True(camaraH.activeSelf);

		var desactivar = Objeto().AddComponent<DesactivarCamara>();
		desactivar.BloqueS = hongo;
		desactivar.SendMessage("OnTriggerEnter2D", Choque("Player"));
		Host.Frame(0.5f);
		Assert.False(camaraH.activeSelf);
		Assert.False(desactivar);

		var bloque = Objeto().AddComponent<bloqueS>();
		bloque.BloqueS = Prefab("BloqueS");
		bloque.SendMessage("OnTriggerEnter", Objeto("Player").AddComponent<Collider>());
		Host.Frame(0.5f);
		Assert.False(bloque);
		Assert.Equal(1, Cuantos("BloqueS"));
	}

	[Fact]
	public void LasExplosionesSeQuitanConElTiempo() {
		var destruccion = Objeto().AddComponent<Destruccion>();
		var destructors = Objeto().AddComponent<Destructors>();
		Host.Frame(0.25f);
		Host.Frame(0.25f);
		Assert.True(destruccion);
		Host.Frame(0.125f);
		Assert.False(destruccion);
		Assert.True(destructors);
		Host.Frame(0.75f);
		Assert.False(destructors);
	}

	[Fact]
	public void LosBotonesDelMenu() {
		var piloto = Objeto().AddComponent<botonPilotoVirtual>();
		piloto.barraCarga = Prefab("barra");
		Input.mouseButtonsDown.Add(0);
		// LoadLevel only sets Host.loading, and no later frame runs in this test, so its objects
		// are never cleared by the load.
		Host.Frame(0.5f);
		Assert.Equal(1, Cuantos("barra"));
		Assert.Equal("PilotoVirtual", Application.loadedLevelName);

		musica.Play();
		var facebook = Objeto().AddComponent<BotonFaceBook>();
		facebook.gameObject.AddComponent<AudioSource>();
		facebook.SendMessage("OnMouseDown");
		Assert.False(musica.isPlaying);
		Assert.True(facebook.audio.isPlaying);
		Assert.StartsWith("https://www.facebook.com/", Application.openedURL);

		Objeto().AddComponent<BotonMas>().SendMessage("OnMouseDown");
		Assert.StartsWith("https://play.google.com/store/apps/", Application.openedURL);

		var anuncios = Objeto().AddComponent<CargarAnuncios>();
		anuncios.gameObject.AddComponent<AudioSource>();
		anuncios.SendMessage("OnMouseDown");
		Assert.Equal("Anuncios", Application.loadedLevelName);
	}

	[Fact]
	public void LasFotosSeDeslizanYSeDetienen() {
		var foto0 = En<foto0>(-7, 0);
		foto0.velocidad = 2;
		var foto1 = En<foto1>(19, 0);
		foto1.velocidad = -4;
		var foto2 = En<foto2>(-9, 0);
		foto2.velocidad = 4;
		var foto3 = En<foto3>(0, -6);
		foto3.velocidad = 2;
		var foto4 = En<foto4>(7, 0);
		foto4.velocidad = -2;
		Host.Frame(0.5f);
		Host.Frame(0.5f);
		// Each position is one half-second step from its start, for example foto0 at -7 + 2 × 0.5
		// = -6, so after two frames every photo has moved only once.
		Assert.Equal(new[] { -6f, 17, -7, -5, 6 }, new[] { foto0.transform.position.x, foto1.transform.position.x,
			foto2.transform.position.x, foto3.transform.position.y, foto4.transform.position.x });
	}

	[Fact]
	public void LaPublicidadSubeYPideAnuncios() {
		var publicidad = En<Insertarpublicidad>(0, 0);
		publicidad.velocidad = 2;
		Host.Frame(0.5f);
		Assert.Equal(1, publicidad.transform.position.y);

		// adsRequested is static and Host.Reset leaves it alone, so the test compares against the
		// count taken before the triggers.
		int pedidos = AdBuddizBinding.adsRequested;
		publicidad.SendMessage("OnTriggerEnter2D", Choque("Player"));
		Assert.Equal(pedidos, AdBuddizBinding.adsRequested);
		publicidad.SendMessage("OnTriggerEnter2D", Choque("AbrirPublicidad"));
		Assert.Equal(pedidos + 1, AdBuddizBinding.adsRequested);
	}
}
