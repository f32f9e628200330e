/*
 * xUnit checks of the race setup done during Iniciar: where the chosen player car is placed and
 * which upgrades it carries. In the championship mode they also check the eleven AI cars' slots,
 * tags, torques, names, materials and rain children. Each test builds a fresh Escena with
 * key=value choices, runs Iniciar and reads the components back. The assembly attribute turns off
 * parallel runs, because every scene shares the stub's static engine state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfiguradorPartidaTests
{
	static ControlMonoplazaIA IA(GameObject coche)
	{
		return (ControlMonoplazaIA) coche.GetComponent("ControlMonoplazaIA");
	}

	[Fact]
	public void ElPlayerSaleEnPunto1ConSusMejoras()
	{
		Escena escena = new Escena("coche_seleccionado=3", "MejorasEngine=3", "MejorasAerodinamica=2", "MejorasResistenciaImpactos=4", "MejorasResistenciaNeumaticos=5");
		escena.Iniciar();
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		ParametrosCoche parametros = (ParametrosCoche) player.GetComponent(typeof(ParametrosCoche));
		Assert.Equal("Formula1_Player_3(Clone)", player.name);
		Assert.Equal(GameObject.Find("Punto_1").transform.position, player.transform.position);
		// With these upgrades, the 200 prefab torque is expected to become 208.2 within three
		// decimals; the default mode is expected to place no AI.
		Assert.Equal(208.2f, parametros.engine_torque, 3);
		Assert.Equal((4, 5), (parametros.resistencia_impactos, parametros.resistencia_neumaticos));
		Assert.Null(escena.configurador.GetArrayMonoplazasIA());
	}

	[Fact]
	public void ElMundialLlenaLosOtrosOnceHuecosEnOrden()
	{
		Escena escena = new Escena("modo_juego=WORLD_CHAMPIONSHIP", "Dificultad=Hard", "coche_seleccionado=7");
		escena.Iniciar();
		GameObject[] ia = escena.configurador.GetArrayMonoplazasIA();
		float hueco_player = GameObject.FindGameObjectWithTag("Player").transform.position.z;
		// The AI cars are expected on slots 1 to 12 in order, skipping whichever slot the player
		// holds.
		Assert.Equal(Enumerable.Range(1, 12).Select(i => (float) i).Where(z => z != hueco_player), ia.Select(coche => coche.transform.position.z));
		for (int i = 0; i < 11; i++)
		{
			Assert.Equal(("Player_IA_" + i, "PlayerIA"), (ia[i].tag, ia[i].name));
			// Hard with car 7 expects 225, falling by 2 per car, so ia[10] gets 205; colors repeat
			// every 8, so ia[9] is Azul.
			Assert.Equal(225 - 2 * i, IA(ia[i]).engine_torque);
			Assert.Equal(VariablesGlobales.array_nombres_pilotos_predeterminados[i], IA(ia[i]).nombre_piloto);
			Assert.Equal(Escena.colores[i % 8], ia[i].renderer.material.name);
			Assert.False(ia[i].transform.Find("LuzTraseraIA").gameObject.activeSelf);
			Assert.False(ia[i].transform.Find("EstelaAguaIA").gameObject.activeSelf);
		}
	}

	[Theory]
	[InlineData(null, 0, 180)]
	[InlineData("Medium", 2, 195)]
	[InlineData("Hard", 4, 210)]
	[InlineData("Easy", 5, 195)]
	[InlineData("Hard", 6, 220)]
	[InlineData("Medium", 9, 215)]
	[InlineData("Extreme", 8, 160)]
	public void LaDificultadYElCocheFijanElMotorIAConSueloDe160(string dificultad, int coche, int maximo)
	{
		Escena escena = new Escena("modo_juego=WORLD_CHAMPIONSHIP", "coche_seleccionado=" + coche);
		// Set after the constructor has cleared PlayerPrefs, so the value carries into Iniciar.
		if (dificultad != null)
			PlayerPrefs.SetString("Dificultad", dificultad);
		escena.Iniciar();
		GameObject[] ia = escena.configurador.GetArrayMonoplazasIA();
		Assert.Equal(maximo, IA(ia[0]).engine_torque);
		// The last AI car is expected 20 below the first but not under 160: Hard with car 6 gives
		// 220 and 200, and Extreme with car 8 gives 160 for both.
		Assert.Equal(System.Math.Max(160, maximo - 20), IA(ia[10]).engine_torque);
	}

	[Fact]
	public void LaLluviaQuita15YDejaLucesYEstela()
	{
		Escena escena = new Escena("modo_juego=WORLD_CHAMPIONSHIP", "lluvia_activa=true", "MejorasEngine=1");
		escena.Iniciar();
		GameObject[] ia = escena.configurador.GetArrayMonoplazasIA();
		Assert.Equal(186.6f, ((ParametrosCoche) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(ParametrosCoche))).engine_torque, 3);
		Assert.Equal(165, IA(ia[0]).engine_torque);
		// Rain takes 15 off after the 160 floor: default difficulty with car 0 gives 180 − 15 =
		// 165 for the first car and 160 − 15 = 145 for the last.
		Assert.Equal(160 - 15, IA(ia[10]).engine_torque);
		Assert.True(ia[0].transform.Find("LuzTraseraIA").gameObject.activeSelf && ia[0].transform.Find("EstelaAguaIA").gameObject.activeSelf);
	}

	[Fact]
	public void NombresYColoresSalenDePlayerPrefs()
	{
		Escena escena = new Escena("modo_juego=WORLD_CHAMPIONSHIP", "NombrePilotoIA_1=Ana", "NombrePilotoIA_11=Eva", "ColorCocheIA_1=7", "ColorCocheIA_11=4");
		escena.Iniciar();
		GameObject[] ia = escena.configurador.GetArrayMonoplazasIA();
		// PlayerPrefs slots count from 1, so _1 goes to ia[0] and _11 to ia[10]; the color values
		// index Escena.colores (7 Verde, 4 Morado), and unset slot 2 keeps the default name and
		// Azul.
		Assert.Equal(("Ana", "Verde"), (IA(ia[0]).nombre_piloto, ia[0].renderer.material.name));
		Assert.Equal(("Eva", "Morado"), (IA(ia[10]).nombre_piloto, ia[10].renderer.material.name));
		Assert.Equal((VariablesGlobales.array_nombres_pilotos_predeterminados[1], "Azul"), (IA(ia[1]).nombre_piloto, ia[1].renderer.material.name));
	}
}
