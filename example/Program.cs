// The engine's part, as a scene would hold it: one scene of the game's own classes, their
// inspector fields filled, then frames and the taps and contacts that the engine would deliver.
using System;
using UnityEngine;

// Tagged MainCamera so that Camera.main, which searches by tag, finds it; its AudioSource plays
// the looping music that game over later replaces.
var camara = new GameObject("Main Camera") { tag = "MainCamera" };
camara.AddComponent<Camera>();
var musica = camara.AddComponent<AudioSource>();
musica.clip = new AudioClip { name = "musica" };
musica.loop = true;
musica.Play();
var camaraGameOver = new GameObject("camaraGameOver");
camaraGameOver.SetActive(false);
var cuadrado = new GameObject("cuadrado");
cuadrado.SetActive(false);
// Sits beside the music source, whose clip the tests see swapped for gameOverClip with looping
// turned off.
var gameOver = camara.AddComponent<ActivarGameOver>();
gameOver.gameOverClip = new AudioClip { name = "gameOver" };
gameOver.camaraGameOver = camaraGameOver;
gameOver.cuadrado = cuadrado;

new GameObject("EstadoJuego").AddComponent<EstadoJuego>();
var puntuacion = new GameObject("Puntuacion").AddComponent<Puntuacion>();

var jugador = new GameObject("jugador") { tag = "Player" };
var cuerpo = jugador.AddComponent<Rigidbody2D>();
var salto = jugador.AddComponent<salto>();
var animaciones = jugador.AddComponent<Animaciones>();
animaciones.anim = jugador.AddComponent<Animator>();
// A prefab stays out of the scene, so FindWithTag cannot see it, and its components wake only in
// the copies that Instantiate makes.
animaciones.hielo = GameObject.Prefab("hielo");
animaciones.hielo.tag = "hielo";
animaciones.hielo.AddComponent<Collider2D>();
animaciones.hielo.AddComponent<movimientoHielo>();
animaciones.hielo.AddComponent<DestructorDeHielo>();
var caja = new GameObject("Caja");
caja.AddComponent<Caja>().acceder = salto;

var explocion = GameObject.Prefab("explocion");
var bloques = new[] { new GameObject("bloque1"), new GameObject("bloque2"), new GameObject("bloque3") };
foreach (var bloque in bloques) bloque.AddComponent<Bloque>();
var puntas = new GameObject("puntas");
puntas.AddComponent<ExplocionPuntas>().explocion = explocion;
var joystick = new GameObject("joystick");
var personaje = new GameObject("personaje").AddComponent<Explocion2>();
personaje.explocion = explocion;
personaje.camara = camaraGameOver;
personaje.cuadrado = cuadrado;
personaje.joystick = joystick;

// Added while cuadrado is inactive, so it gets Awake but no OnEnable until game over switches the
// square on and the texts are filled.
var valores = cuadrado.AddComponent<ActualizarValoresEnGameOver>();
valores.total = new GameObject("total").AddComponent<TextMesh>();
valores.record = new GameObject("record").AddComponent<TextMesh>();
valores.puntuacion = puntuacion;

// The first frame runs every Start, and Puntuacion only listens for points from its Start, so
// points posted before this frame would be lost.
Host.Frame(0.02f);
Console.WriteLine($"Al empezar: record guardado {EstadoJuego.estadoJuego.puntuacionMaxima}, musica {musica.clip.name}");

caja.SendMessage("OnMouseDown");
// This frame runs salto.Update, which turns the botonCaja of 1 left by the tap into an upward
// speed of fuerzaSalto, 7 unless changed.
Host.Frame(0.02f);
Console.WriteLine($"Toque en Caja: el jugador salta a {cuerpo.velocity.y} por segundo");

foreach (var bloque in bloques) bloque.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = jugador });
// Hitting bloque1 again adds nothing, as the tests show for a single block, so the three blocks
// give 3 points.
bloques[0].SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = jugador });
Host.Frame(0.02f);
Console.WriteLine($"El jugador cae sobre los bloques (uno dos veces): puntuacion {puntuacion.puntuacion}");

jugador.SendMessage("OnMouseDown");
// The clone made by the tap is the only hielo-tagged object in the scene, since the prefab is
// never entered.
var disparo = GameObject.FindWithTag("hielo");
Host.Frame(0.02f);
Console.WriteLine($"Toque en el jugador: ataque {animaciones.anim.GetBool("ataque")}, hielo en {disparo.transform.position}");
// In the tests, ice on ExplocionPuntas adds 15 points, and Puntuacion then saves any score above
// the loaded record.
puntas.SendMessage("OnTriggerEnter2D", disparo.GetComponent<Collider2D>());
Host.Frame(0.02f);
Console.WriteLine($"El hielo rompe las puntas: puntuacion {puntuacion.puntuacion}, record {EstadoJuego.estadoJuego.puntuacionMaxima}");

personaje.SendMessage("OnTriggerEnter2D", disparo.GetComponent<Collider2D>());
Host.Frame(0.02f);
Console.WriteLine($"El hielo alcanza al personaje: game over {camaraGameOver.activeSelf}, joystick {joystick.activeSelf}");
Console.WriteLine($"Pantalla final: total {valores.total.text}, record {valores.record.text}, musica {musica.clip.name} (repite {musica.loop})");
