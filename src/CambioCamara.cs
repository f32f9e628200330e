/*
 * Cycles an exterior follow camera through three height and distance presets when a touch begins
 * on an on-screen button, starting with preset 0 in Start. Each switch also mutes the global audio
 * listener for 0.3 seconds through a coroutine. The camera object is found by name in Awake and
 * its follow component is fetched in Start, so that object must exist when the scene loads.
 */
using System;

using UnityEngine;



[Serializable]

public class CambioCamara : MonoBehaviour

{

	public GUITexture boton_cambio_camara;

	private bool boton_cambio_camara_pulsado = false;

	/// <summary>
	/// Index of the current camera preset, from 0 to 2, exposed through GetEstadoCamara.
	/// </summary>
	private int estado_camara;

	private CarSmoothFollow script_camara_exterior;

	private GameObject camara_exterior;



	public CambioCamara()
	{
	}



	public virtual int GetEstadoCamara()
	{
		return estado_camara;
	}



	public virtual void Awake()
	{
		camara_exterior = GameObject.Find("CamaraExterior");
	}



	public virtual void Start()
	{
		script_camara_exterior = (CarSmoothFollow) camara_exterior.GetComponent(typeof(CarSmoothFollow));
		// Set to -1 so the following call increments it to 0, the first preset.
		estado_camara = -1;
		CambiarSiguienteVistaCamara();
	}



	public virtual void Update()
	{
		for(int i = 0; i < Input.touchCount; i++)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				// A touch counts only when it begins inside the button while the button object is
				// active. Several such touches in one frame still cause a single switch.
				if(boton_cambio_camara.HitTest(Input.GetTouch(i).position) && boton_cambio_camara.gameObject.activeSelf)
				{
					boton_cambio_camara_pulsado = true;
				}
			}
		}
		
		if(boton_cambio_camara_pulsado)
		{
			boton_cambio_camara_pulsado = false;
			CambiarSiguienteVistaCamara();
		}
	}
	
	//Establece segun el estado_camara actual en que posicion aparecera la camara
	public virtual void CambiarSiguienteVistaCamara()
	{
	    StartCoroutine(DesactivarActivarAudioJuego());
	    estado_camara++;
	    // Wraps the preset index around, e.g. 2 becomes 3 and then 0.
	    if (estado_camara > 2)
	    {
	        estado_camara = 0;
	    }
	    if (estado_camara == 0)
	    {
	     	script_camara_exterior.SetAltura(0.9f);
	        script_camara_exterior.SetDistancia(5);
	    }
	    else if (estado_camara == 1)
	    {
	        script_camara_exterior.SetAltura(0.8f);
	        script_camara_exterior.SetDistancia(4.5f);
	    }
	    else if (estado_camara == 2)
	    {
	    	script_camara_exterior.SetAltura(0.6f);
	        script_camara_exterior.SetDistancia(4.5f);
	    }
	}
		

	//Silencia el volumen global del AudioListener durante 0.3 segundos y despues lo vuelve a habilitar.
	public virtual System.Collections.IEnumerator DesactivarActivarAudioJuego()
	{
		AudioListener.volume = 0;
		yield return new WaitForSeconds(0.3f);
		AudioListener.volume = 1;
	}
}
