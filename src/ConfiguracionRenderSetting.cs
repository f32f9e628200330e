/*
 * Configures fog, ambient light, skybox, shadows and the intensity of the light on the object
 * named "Luz_1" once at start, using the rain or clear-weather profile chosen by the global rain
 * flag. In clear weather the skybox depends on the level name: three circuits get a fixed sunny
 * skybox, Singapore gets a night skybox, and any other level gets a random entry of the sunny
 * array.
 */
using System;

using UnityEngine;



[Serializable]

public class ConfiguracionRenderSetting : MonoBehaviour

{

	public Color iluminacion_color_despejado;
	public Color color_niebla_despejado;
	public float intensidad_luz_despejado;
	public Color iluminacion_color_lluvia;
	public Color color_niebla_lluvia;
	public float intensidad_luz_lluvia;
	public GameObject particulas_lluvia;
	public Material skybox_lluvia;
	public Material skybox_noche;
	public Material[] array_skybox_soleado;
	public bool activar_sombras;
	private Light luz;

	public ConfiguracionRenderSetting()
	{
	}

	//En este start encarguese de hacer la configuracion necesaria de los efectos de la scene en lo que 
	//son las particulas, material del skybox, las luces y sus intensidades, color de iluminacion y color de niebla.
	public virtual void Start()
	{
		luz = (Light) GameObject.Find("Luz_1").GetComponent(typeof(Light));
		if (VariablesGlobales.lluvia_activa)
		{
		    RenderSettings.fogMode = FogMode.ExponentialSquared;
		    RenderSettings.fogStartDistance = 20;
		    RenderSettings.fogEndDistance = 100;
		    RenderSettings.fogDensity = 0.003f;
		    RenderSettings.fogColor = color_niebla_lluvia;
		    RenderSettings.fog = true;
		    RenderSettings.ambientLight = iluminacion_color_lluvia;
		    RenderSettings.skybox = skybox_lluvia;
		    luz.intensity = intensidad_luz_lluvia;
			// Rain particles are optional; when unassigned, only the render settings change.
			if (particulas_lluvia)
			{
		    	particulas_lluvia.SetActive(true);
			}
		}
		else
		{
		    RenderSettings.fogMode = FogMode.Linear;
		    RenderSettings.fogStartDistance = 500;
		    RenderSettings.fogEndDistance = 1500;
		    RenderSettings.fogDensity = 0.0001f;
		    RenderSettings.fogColor = color_niebla_despejado;
		    RenderSettings.fog = true;
		    RenderSettings.ambientLight = iluminacion_color_despejado;
		    CambiarSkyBoxSoleado();
		    luz.intensity = intensidad_luz_despejado;
		    // Singapore keeps the night skybox set by CambiarSkyBoxSoleado but has fog turned off,
		    // overriding the assignment above.
		    if (Application.loadedLevelName == "CIRCUITO_SINGAPUR")
		    {
		        RenderSettings.fog = false;
		    }
		}
		if (activar_sombras)
		{
		    luz.shadows = LightShadows.Soft;
		    luz.shadowStrength = 0.7f;
		    luz.shadowBias = 0;
		}
		else
		{
			luz.shadows = LightShadows.None;
		}
	}
		
	//Se encarga de cambiar el skybox en funciona del circuito cargado para añadir más variedad visual.
	public virtual void CambiarSkyBoxSoleado()
	{
	    if (Application.loadedLevelName == "CIRCUITO_ABU_DHABI" || Application.loadedLevelName == "CIRCUITO_BAHRAIN" || Application.loadedLevelName == "CIRCUITO_TURQUIA")
	    {
	        // These three circuits always get the first sunny skybox, so the array needs at least
	        // one entry for them.
	        RenderSettings.skybox = array_skybox_soleado[0];
	    }
	    else if (Application.loadedLevelName == "CIRCUITO_SINGAPUR")
	    {
	        RenderSettings.skybox = skybox_noche;
	    }
	    else
	    {
		    if (array_skybox_soleado.Length > 0)
		    {
		        // Integer Random.Range excludes the maximum, so indice runs from 0 to Length-1.
		        int indice = UnityEngine.Random.Range(0, array_skybox_soleado.Length);
		        RenderSettings.skybox = array_skybox_soleado[indice];
		    }
	    }
	}
}
