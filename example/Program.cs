// The start: one race scene with the menus' choices given as key=value, and what each script did.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Escena escena = new Escena(args);
		escena.Iniciar();
		// Prefabs left the scene when they were added to Resources, so this finds the placed
		// player car; if none is found, player is null and the next line throws.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		ParametrosCoche parametros = (ParametrosCoche) player.GetComponent(typeof(ParametrosCoche));
		Console.WriteLine($"Player: {player.name} en Punto_{player.transform.position.z}, par {parametros.engine_torque:0.00}, resistencia impactos {parametros.resistencia_impactos}, neumáticos {parametros.resistencia_neumaticos}");
		// GetArrayMonoplazasIA is expected to give null outside the championship mode, so an empty
		// array is used instead.
		foreach (GameObject coche in escena.configurador.GetArrayMonoplazasIA() ?? new GameObject[0])
		{
			ControlMonoplazaIA ia = (ControlMonoplazaIA) coche.GetComponent("ControlMonoplazaIA");
			Console.WriteLine($"IA: Punto_{coche.transform.position.z} {coche.tag} {coche.name} \"{ia.nombre_piloto}\", par {ia.engine_torque}, material {coche.renderer.material.name}, luz trasera {coche.transform.Find("LuzTraseraIA").gameObject.activeSelf}, estela {coche.transform.Find("EstelaAguaIA").gameObject.activeSelf}");
		}
		Light luz = (Light) GameObject.Find("Luz_1").GetComponent(typeof(Light));
		Console.WriteLine($"Clima: niebla {RenderSettings.fog} {RenderSettings.fogMode} {RenderSettings.fogStartDistance}-{RenderSettings.fogEndDistance} densidad {RenderSettings.fogDensity} {RenderSettings.fogColor}, ambiente {RenderSettings.ambientLight}, skybox {RenderSettings.skybox.name}, luz {luz.intensity}, sombras {luz.shadows} {luz.shadowStrength} {luz.shadowBias}, partículas {escena.render_setting.particulas_lluvia.activeSelf}");
		// Frames per half second: 60 fps gives 30 and fps=8 gives 4; fps=1 gives Math.Round(0.5) =
		// 0 under round-to-even, which Max raises to 1.
		int por_toque = Math.Max(1, (int) Math.Round(0.5f / Time.deltaTime));
		Camara(escena, "tras Start");
		// Runs toques + 2 half seconds, touching at the end of each of the first toques ones;
		// toques=2 at 60 fps touches at frames 30 and 60 and stops at 120.
		for (int i = 1; i <= por_toque * (escena.toques + 2); i++)
		{
			bool toque = i % por_toque == 0 && i / por_toque <= escena.toques;
			escena.Frame(toque ? new[] { escena.ToqueEnBoton() } : new Touch[0]);
			if (toque)
				Camara(escena, $"toque {i / por_toque} (t = {Time.time:0.000})");
		}
		Camara(escena, $"al final (t = {Time.time:0.000})");
		// The FPS line reports the last label recorded, which comes from the final frame.
		var etiqueta = GUI.etiquetas[GUI.etiquetas.Count - 1];
		Console.WriteLine($"FPS: \"{etiqueta.texto}\" en {etiqueta.rect}, tamaño {GUI.skin.label.fontSize}, color {GUI.skin.label.normal.textColor}");
	}

	static void Camara(Escena escena, string cuando)
	{
		Console.WriteLine($"Cámara {cuando}: vista {escena.cambio_camara.GetEstadoCamara()}, altura {escena.camara_exterior.altura}, distancia {escena.camara_exterior.distancia}, volumen {AudioListener.volume}");
	}
}
