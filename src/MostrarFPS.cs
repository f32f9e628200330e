/*
 * Shows an on-screen frames-per-second label. Update averages the instantaneous rate over
 * half-second windows, and OnGUI draws the latest value centred near the bottom of the screen.
 */
using System;

using UnityEngine;



[Serializable]

public class MostrarFPS : MonoBehaviour

{

	private float updateInterval = 0.5f;

	private float accum = 0;

	private int frames = 0;

	private float timeleft;

	private string Frames;

	private float Ancho_Pantalla;

	private float Ancho_GUI_FRAMES;

	private float Alto_GUI_FRAMES;

	private float Posicion_X_FRAMES;

	private float Posicion_Y_FRAMES;

	public GUISkin MiSkin;

	private ControlCochePlayer ScriptPlayer;



	public MostrarFPS()
	{
	}



	public virtual void Awake()
	{
		Ancho_Pantalla = Screen.width;
		// The label is a fifth of the screen width wide and a 35th tall, and integer division
		// truncates, so a width of 1280 gives 256 by 36.
		Ancho_GUI_FRAMES = Screen.width / 5;
		Alto_GUI_FRAMES = Screen.width / 35;
		Posicion_X_FRAMES = Ancho_Pantalla / 2 - Ancho_GUI_FRAMES / 2;
		Posicion_Y_FRAMES = Screen.height * 0.95f;
	}



	public virtual void Start()
	{
		timeleft = updateInterval;
		ScriptPlayer = (ControlCochePlayer) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(ControlCochePlayer));
	}



	public virtual void Update()
	{
		timeleft -= Time.deltaTime;
		// timeScale divided by deltaTime gives the rate for this frame, and the window reports the
		// mean over its frames. Until the first window ends, Frames is null and only the prefix
		// shows.
		accum += Time.timeScale / Time.deltaTime;
		frames++;
		if (timeleft <= 0.0f)
		{
			timeleft = updateInterval;
			Frames = (accum / frames).ToString("f2");
			accum = 0;
			frames = 0;
		}
	}



	public virtual void OnGUI()
	{
		GUI.skin = MiSkin;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.label.fontSize = Screen.width / 40;
		GUI.Label(new Rect(Posicion_X_FRAMES, Posicion_Y_FRAMES, Ancho_GUI_FRAMES, Alto_GUI_FRAMES), "FPS : " + Frames);
	}
}
