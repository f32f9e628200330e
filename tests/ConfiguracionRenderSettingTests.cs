/*
 * xUnit checks of what the render-setting script's Start does with fog, ambient light, skybox, the
 * Luz_1 light and the rain particles, given lluvia_activa and the level name. Each test builds a
 * fresh Escena and sometimes changes the inspector values before Iniciar. It then compares
 * RenderSettings with the values Escena put on the script.
 */
using UnityEngine;
using Xunit;

public class ConfiguracionRenderSettingTests
{
	static Light Luz()
	{
		return (Light) GameObject.Find("Luz_1").GetComponent(typeof(Light));
	}

	[Fact]
	public void LaLluviaPoneNieblaCieloLuzYParticulas()
	{
		Escena escena = new Escena("lluvia_activa=true");
		escena.Iniciar();
		// Rain expects exponential-squared fog at density 0.003, the rain colors, the very
		// skybox_lluvia instance, light intensity 0.5 and soft shadows at strength 0.7 with bias
		// 0.
		Assert.Equal((true, FogMode.ExponentialSquared, 0.003f), (RenderSettings.fog, RenderSettings.fogMode, RenderSettings.fogDensity));
		Assert.Equal(escena.render_setting.color_niebla_lluvia, RenderSettings.fogColor);
		Assert.Equal(escena.render_setting.iluminacion_color_lluvia, RenderSettings.ambientLight);
		Assert.Same(escena.render_setting.skybox_lluvia, RenderSettings.skybox);
		Assert.Equal(0.5f, Luz().intensity);
		Assert.True(escena.render_setting.particulas_lluvia.activeSelf);
		Assert.Equal((LightShadows.Soft, 0.7f, 0f), (Luz().shadows, Luz().shadowStrength, Luz().shadowBias));
	}

	[Theory]
	[InlineData("CIRCUITO_BAHRAIN", "SkyboxSoleado_0", true)]
	[InlineData("CIRCUITO_SINGAPUR", "SkyboxNoche", false)]
	public void ElCircuitoEligeElCieloSeco(string nivel, string cielo, bool niebla)
	{
		Escena escena = new Escena("nivel=" + nivel);
		escena.Iniciar();
		// Dry weather expects linear fog from 500 to 1500; Bahrain takes the first sunny skybox
		// with fog on, and Singapur takes the night skybox with fog off.
		Assert.Equal((niebla, FogMode.Linear, 500f, 1500f), (RenderSettings.fog, RenderSettings.fogMode, RenderSettings.fogStartDistance, RenderSettings.fogEndDistance));
		Assert.Equal(escena.render_setting.color_niebla_despejado, RenderSettings.fogColor);
		Assert.Equal(escena.render_setting.iluminacion_color_despejado, RenderSettings.ambientLight);
		Assert.Equal(cielo, RenderSettings.skybox.name);
		Assert.Equal(1f, Luz().intensity);
		Assert.False(escena.render_setting.particulas_lluvia.activeSelf);
	}

	[Fact]
	public void OtroCircuitoTomaUnCieloSoleadoOElDeLaEscena()
	{
		Escena escena = new Escena("nivel=CIRCUITO_MONZA");
		escena.Iniciar();
		Assert.Contains(RenderSettings.skybox, escena.render_setting.array_skybox_soleado);
		escena = new Escena("nivel=CIRCUITO_MONZA");
		// Captured after the second constructor has set a fresh scene skybox; with no sunny
		// skyboxes, Start is expected to leave that same instance in place.
		Material propio = RenderSettings.skybox;
		escena.render_setting.array_skybox_soleado = new Material[0];
		escena.Iniciar();
		Assert.Same(propio, RenderSettings.skybox);
	}

	[Fact]
	public void SinSombrasNiParticulas()
	{
		Escena escena = new Escena("lluvia_activa=true");
		escena.render_setting.activar_sombras = false;
		escena.render_setting.particulas_lluvia = null;
		escena.Iniciar();
		// The test expects Iniciar to run with the particles set to null and to leave the shadows
		// at None.
		Assert.Equal(LightShadows.None, Luz().shadows);
	}
}
