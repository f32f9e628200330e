/*
 * xUnit checks of the camera-change script driven through Escena: each test builds a fresh scene,
 * runs Iniciar and feeds touches one frame at a time. It then compares GetEstadoCamara and the
 * follow camera's height and distance, or AudioListener.volume. The expected views cycle 0 (0.9,
 * 5), 1 (0.8, 4.5) and 2 (0.6, 4.5), then back to 0.
 */
using UnityEngine;
using Xunit;

public class CambioCamaraTests
{
	static void Vista(Escena escena, int vista, float altura, float distancia)
	{
		Assert.Equal((vista, altura, distancia), (escena.cambio_camara.GetEstadoCamara(), escena.camara_exterior.altura, escena.camara_exterior.distancia));
	}

	[Fact]
	public void CadaToqueEnElBotonPasaALaSiguienteVista()
	{
		Escena escena = new Escena();
		escena.Iniciar();
		Vista(escena, 0, 0.9f, 5);
		escena.Frame(escena.ToqueEnBoton());
		Vista(escena, 1, 0.8f, 4.5f);
		escena.Frame(escena.ToqueEnBoton());
		Vista(escena, 2, 0.6f, 4.5f);
		escena.Frame(escena.ToqueEnBoton());
		Vista(escena, 0, 0.9f, 5);
	}

	[Fact]
	public void SoloCuentaUnToqueQueEmpiezaEnElBotonActivo()
	{
		Escena escena = new Escena();
		escena.Iniciar();
		Touch toque = escena.ToqueEnBoton();
		// No change is expected from a touch at (10, 10), outside the 1180 to 1260 button, from a
		// Moved touch, or while the button object is inactive; three touches in one frame should
		// step the view only once.
		escena.Frame(toque with { position = new Vector2(10, 10) });
		escena.Frame(toque with { phase = TouchPhase.Moved });
		escena.cambio_camara.boton_cambio_camara.gameObject.SetActive(false);
		escena.Frame(toque);
		Vista(escena, 0, 0.9f, 5);
		escena.cambio_camara.boton_cambio_camara.gameObject.SetActive(true);
		escena.Frame(toque, toque, toque);
		Vista(escena, 1, 0.8f, 4.5f);
	}

	[Fact]
	public void ElAudioCallaTresDecimasEnCadaCambio()
	{
		Escena escena = new Escena("fps=8");
		escena.Iniciar();
		// fps=8 steps 0.125 s: volume is expected to be 0 after Iniciar and after two frames (0.25
		// s), and 1 again after the third frame (0.375 s).
		Assert.Equal(0, AudioListener.volume);
		escena.Frame();
		escena.Frame();
		Assert.Equal(0, AudioListener.volume);
		escena.Frame();
		Assert.Equal(1, AudioListener.volume);
		escena.Frame(escena.ToqueEnBoton());
		Assert.Equal(0, AudioListener.volume);
	}
}
