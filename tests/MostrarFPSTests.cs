/*
 * xUnit checks of the FPS label: at a fixed deltaTime, the last GUI.Label entry should carry the
 * frame average over each half second, in a fixed rect and style.
 */
using UnityEngine;
using Xunit;

public class MostrarFPSTests
{
	static string Texto()
	{
		return GUI.etiquetas[GUI.etiquetas.Count - 1].texto;
	}

	[Fact]
	public void DibujaLaMediaAbajoEnElCentro()
	{
		Escena escena = new Escena("fps=60");
		escena.Iniciar();
		for (int i = 0; i < 60; i++)
			escena.Frame();
		// The rect is centered on the 1280-wide screen (512 + 128 = 640) and ends at its 720
		// bottom edge (684 + 36).
		Assert.Equal((new Rect(512, 684, 256, 36), "FPS : 60.00"), GUI.etiquetas[GUI.etiquetas.Count - 1]);
		Assert.Equal((32, Color.black), (GUI.skin.label.fontSize, GUI.skin.label.normal.textColor));
	}

	[Fact]
	public void LaMediaSeRenuevaCadaMedioSegundo()
	{
		Escena escena = new Escena("fps=8");
		escena.Iniciar();
		for (int i = 0; i < 3; i++)
			escena.Frame();
		// At fps=8, three frames reach only 0.375 s, so no value yet; the fourth ends the half
		// second with 8.00; at 0.25 s steps, the next half second holds two frames, giving 4.00.
		Assert.Equal("FPS : ", Texto());
		escena.Frame();
		Assert.Equal("FPS : 8.00", Texto());
		Time.deltaTime = 0.25f;
		escena.Frame();
		Assert.Equal("FPS : 8.00", Texto());
		escena.Frame();
		Assert.Equal("FPS : 4.00", Texto());
	}
}
