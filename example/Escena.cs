// Does the engine's part for one race scene: builds it in code with blank placeholder assets,
// takes the menus' choices (key=value) and runs Awake, Start and the frames.
using System;
using UnityEngine;

/// <summary>
/// Holds the scripts on the Scripts object and the follow camera, so Program and the tests can read
/// them after Iniciar and Frame; each new instance first wipes the engine's shared state.
/// </summary>
public class Escena
{
	public ConfiguradorPartida configurador;
	public ConfiguracionRenderSetting render_setting;
	public CambioCamara cambio_camara;
	public MostrarFPS mostrar_fps;
	public CarSmoothFollow camara_exterior;
	/// <summary>
	/// Count of button touches that Program simulates; only the toques argument sets it, and it is
	/// zero by default.
	/// </summary>
	public int toques;
	/// <summary>
	/// Material names registered under MaterialesIA in this order; the tests expect a color
	/// preference value to index it, so 7 gives Verde and 4 gives Morado.
	/// </summary>
	public static readonly string[] colores = { "Rojo", "Azul", "Gris", "Negro", "Morado", "Blanco", "Amarillo", "Verde" };

	public Escena(params string[] argumentos)
	{
		// Motor.Reiniciar does not touch the static VariablesGlobales, hence the resets below;
		// these defaults must come before the argument loop so that the arguments override them.
		Motor.Reiniciar();
		VariablesGlobales.lluvia_activa = false;
		VariablesGlobales.coche_seleccionado = 0;
		VariablesGlobales.modo_juego = "CARRERA_RAPIDA";
		Application.loadedLevelName = "CIRCUITO_MONZA";
		Time.deltaTime = 1 / 60f;
		foreach (string argumento in argumentos)
		{
			// A count of 2 keeps any later '=' inside the value; an argument without '=' leaves
			// one element, and the next line throws IndexOutOfRangeException.
			string[] clave_valor = argumento.Split('=', 2);
			string valor = clave_valor[1];
			// Unknown keys go to PlayerPrefs: MejorasEngine=3 is stored as int 3 and
			// Dificultad=Hard as a string, so each must be read with the matching getter. fps=8
			// gives deltaTime 0.125.
			if (clave_valor[0] == "nivel")
				Application.loadedLevelName = valor;
			else if (clave_valor[0] == "modo_juego")
				VariablesGlobales.modo_juego = valor;
			else if (clave_valor[0] == "coche_seleccionado")
				VariablesGlobales.coche_seleccionado = int.Parse(valor);
			else if (clave_valor[0] == "lluvia_activa")
				VariablesGlobales.lluvia_activa = bool.Parse(valor);
			else if (clave_valor[0] == "toques")
				toques = int.Parse(valor);
			else if (clave_valor[0] == "fps")
				Time.deltaTime = 1f / int.Parse(valor);
			else if (int.TryParse(valor, out int numero))
				PlayerPrefs.SetInt(clave_valor[0], numero);
			else
				PlayerPrefs.SetString(clave_valor[0], valor);
		}
		//Parrilla, cámara y luz
		for (int i = 1; i <= 12; i++)
			new GameObject("Punto_" + i).transform.position = new Vector3(0, 0, i);
		// The loop above puts Punto_i at z = i, so a car's z gives its grid slot from Punto_1 to
		// Punto_12.
		camara_exterior = new GameObject("CamaraExterior").AddComponent<CarSmoothFollow>();
		new GameObject("Luz_1").AddComponent<Light>();
		//Prefabs y materiales en Resources
		for (int i = 0; i <= 9; i++)
		{
			// Resources.Add takes each prefab out of the scene, so a Player tag search can only
			// find a car placed later; ten prefabs cover coche_seleccionado 0 to 9.
			GameObject coche = new GameObject("Formula1_Player_" + i) { tag = "Player" };
			coche.AddComponent<ParametrosCoche>().engine_torque = 200;
			coche.AddComponent<ControlCochePlayer>();
			Resources.Add("Coches_Player/Formula1_Player_" + i, coche);
		}
		for (int i = 0; i < 3; i++)
		{
			GameObject coche = new GameObject("Formula1_IA_" + i);
			coche.AddComponent<ControlMonoplazaIA>();
			coche.AddComponent<Renderer>();
			new GameObject("LuzTraseraIA").transform.parent = coche.transform;
			new GameObject("EstelaAguaIA").transform.parent = coche.transform;
			Resources.Add("Coches_IA/Formula1_IA_" + i, coche);
		}
		foreach (string color in colores)
			Resources.Add("MaterialesIA/" + color, new Material { name = color });
		//Los scripts con sus valores del inspector
		GameObject scripts = new GameObject("Scripts");
		configurador = scripts.AddComponent<ConfiguradorPartida>();
		render_setting = scripts.AddComponent<ConfiguracionRenderSetting>();
		render_setting.iluminacion_color_despejado = new Color(0.8f, 0.8f, 0.8f, 1);
		render_setting.color_niebla_despejado = new Color(0.7f, 0.8f, 0.9f, 1);
		render_setting.intensidad_luz_despejado = 1;
		render_setting.iluminacion_color_lluvia = new Color(0.4f, 0.4f, 0.4f, 1);
		render_setting.color_niebla_lluvia = new Color(0.5f, 0.5f, 0.5f, 1);
		render_setting.intensidad_luz_lluvia = 0.5f;
		render_setting.particulas_lluvia = new GameObject("ParticulasLluvia");
		render_setting.particulas_lluvia.SetActive(false);
		render_setting.skybox_lluvia = new Material { name = "SkyboxLluvia" };
		render_setting.skybox_noche = new Material { name = "SkyboxNoche" };
		render_setting.array_skybox_soleado = new[] { new Material { name = "SkyboxSoleado_0" }, new Material { name = "SkyboxSoleado_1" } };
		render_setting.activar_sombras = true;
		RenderSettings.skybox = new Material { name = "SkyboxEscena" };
		GameObject boton = new GameObject("BotonCambioCamara");
		// The button is 80 by 80 at (1180, 20) on the 1280 by 720 stub screen.
		boton.AddComponent<GUITexture>().pixelInset = new Rect(1180, 20, 80, 80);
		cambio_camara = scripts.AddComponent<CambioCamara>();
		cambio_camara.boton_cambio_camara = (GUITexture) boton.GetComponent(typeof(GUITexture));
		mostrar_fps = scripts.AddComponent<MostrarFPS>();
		mostrar_fps.MiSkin = new GUISkin();
	}

	public void Iniciar()
	{
		// All Awake calls run before any Start, as in Unity; configurador gets only Awake here and
		// render_setting only Start.
		configurador.Awake();
		cambio_camara.Awake();
		mostrar_fps.Awake();
		render_setting.Start();
		cambio_camara.Start();
		mostrar_fps.Start();
	}

	//Un frame con estos toques: Update, paso del motor y OnGUI
	public void Frame(params Touch[] toques_frame)
	{
		// Touches are set before Update reads them and stay in Input until the next Frame; time
		// advances after Update, so OnGUI sees the new Time.time.
		Input.touches = toques_frame;
		cambio_camara.Update();
		mostrar_fps.Update();
		Motor.PasoDeFrame();
		mostrar_fps.OnGUI();
	}

	public Touch ToqueEnBoton()
	{
		Rect rect = cambio_camara.boton_cambio_camara.pixelInset;
		// Centre of the button: (1180 + 40, 20 + 40) = (1220, 60), inside HitTest's half-open
		// rect, in the Began phase.
		return new Touch(TouchPhase.Began, new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2));
	}
}
