/*
 * Builds the race grid in Awake by loading the chosen player car from Resources, finding twelve
 * grid points by name and spawning the player. In world championship mode the player takes a
 * random grid slot and AI cars fill the other eleven. The AI cars then receive, in this order,
 * torque by difficulty, colours, driver names and rain adjustments. In every mode the player's car
 * parameters then get the rain penalty and the stored upgrade values. Settings come from
 * PlayerPrefs and the static VariablesGlobales.
 */
using System;

using UnityEngine;



[Serializable]

public class ConfiguradorPartida : MonoBehaviour

{

	//Posiciones
	private GameObject[] array_puntos_instanciar_monoplazas;
	/// <summary>
	/// Grid slot from 0 to 11 that the player occupies in world championship mode.
	/// </summary>
	private int indice_posicion_salida_player;
	//PLAYER
	private GameObject prefab_formula_1_player;
	private GameObject player;
	private ControlCochePlayer script_control_coche_player;
	//IA
	private int engine_maximo_ia;
	private ControlMonoplazaIA script_control_monoplaza_ia;
	/// <summary>
	/// The eleven AI cars in world championship mode. In other modes it is never assigned, so
	/// GetArrayMonoplazasIA returns null.
	/// </summary>
	private GameObject[] array_formula_1_ia;
	private Material[] array_materiales_coches_ia;
	private int[] array_colores_seleccionados;
	private ParametrosCoche script_parametros_coche;

	public ConfiguradorPartida()
	{
	}

	public virtual GameObject[] GetArrayMonoplazasIA()
	{
		return array_formula_1_ia;
	}


	//Es el primer método que se ejecuta
	//Aquí se comprueba en que modo de juego estas y se hacen las intanciaciones correspondientes de los monoplazas.
	public virtual void Awake()
	{
		//Establece en función de la dificultad el motor máximo de los monoplazas IA.
		if (PlayerPrefs.GetString("Dificultad", "Easy") == "Easy")
			engine_maximo_ia = 210;
		else if (PlayerPrefs.GetString("Dificultad", "Easy") == "Medium")
			engine_maximo_ia = 220;
		else if (PlayerPrefs.GetString("Dificultad", "Easy") == "Hard")
			engine_maximo_ia = 230;
		// Difficulty has set the cap to 210, 220 or 230, and the selected car now lowers it. Car 0
		// lowers it by 30, cars 1 to 3 by 25, and then by less down to 5 for cars 7 to 9. For
		// example, Hard with car 4 gives 230 - 20 = 210. Other car values leave the cap unchanged.
		if (VariablesGlobales.coche_seleccionado == 0)
			engine_maximo_ia -= 30;
		else if (VariablesGlobales.coche_seleccionado > 0 && VariablesGlobales.coche_seleccionado <= 3) //COCHES DLC SUPERIORES
			engine_maximo_ia -= 25;
		else if (VariablesGlobales.coche_seleccionado == 4) //COCHES DLC MEDIOS
			engine_maximo_ia -= 20;
		else if (VariablesGlobales.coche_seleccionado == 5) //COCHES DLC MEDIOS
			engine_maximo_ia -= 15;
		else if (VariablesGlobales.coche_seleccionado == 6) //COCHES DLC MEDIOS
			engine_maximo_ia -= 10;
		else if (VariablesGlobales.coche_seleccionado == 7) //COCHES DLC MEDIOS
			engine_maximo_ia -= 5;
		else if (VariablesGlobales.coche_seleccionado == 8) //COCHES DLC MEDIOS
			engine_maximo_ia -= 5;
		else if (VariablesGlobales.coche_seleccionado == 9) //COCHES DLC MEDIOS
			engine_maximo_ia -= 5;
		//Carga el prefab seleccionado
		if (VariablesGlobales.coche_seleccionado == 0)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_0", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 1)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_1", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 2)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_2", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 3)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_3", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 4)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_4", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 5)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_5", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 6)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_6", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 7)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_7", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 8)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_8", typeof(GameObject));
		else if (VariablesGlobales.coche_seleccionado == 9)
		    prefab_formula_1_player = (GameObject) Resources.Load("Coches_Player/Formula1_Player_9", typeof(GameObject));
		//Añade el array de color al iniciarse
		array_materiales_coches_ia = new Material[8];
		// Slots 0 to 7 are the indexes stored by the ColorCocheIA_n preferences that
		// CambiarMaterialesIA reads.
		array_materiales_coches_ia[0] = (Material) Resources.Load("MaterialesIA/Rojo", typeof(Material));
		array_materiales_coches_ia[1] = (Material) Resources.Load("MaterialesIA/Azul", typeof(Material));
		array_materiales_coches_ia[2] = (Material) Resources.Load("MaterialesIA/Gris", typeof(Material));
		array_materiales_coches_ia[3] = (Material) Resources.Load("MaterialesIA/Negro", typeof(Material));
		array_materiales_coches_ia[4] = (Material) Resources.Load("MaterialesIA/Morado", typeof(Material));
		array_materiales_coches_ia[5] = (Material) Resources.Load("MaterialesIA/Blanco", typeof(Material));
		array_materiales_coches_ia[6] = (Material) Resources.Load("MaterialesIA/Amarillo", typeof(Material));
		array_materiales_coches_ia[7] = (Material) Resources.Load("MaterialesIA/Verde", typeof(Material));
		// The scene must contain Punto_1 to Punto_12, because their transforms are read below.
		// Punto_1, at index 0, is the player's slot outside championship mode.
		array_puntos_instanciar_monoplazas = new GameObject[12];
		array_puntos_instanciar_monoplazas[0] = GameObject.Find("Punto_1");
		array_puntos_instanciar_monoplazas[1] = GameObject.Find("Punto_2");
		array_puntos_instanciar_monoplazas[2] = GameObject.Find("Punto_3");
		array_puntos_instanciar_monoplazas[3] = GameObject.Find("Punto_4");
		array_puntos_instanciar_monoplazas[4] = GameObject.Find("Punto_5");
		array_puntos_instanciar_monoplazas[5] = GameObject.Find("Punto_6");
		array_puntos_instanciar_monoplazas[6] = GameObject.Find("Punto_7");
		array_puntos_instanciar_monoplazas[7] = GameObject.Find("Punto_8");
		array_puntos_instanciar_monoplazas[8] = GameObject.Find("Punto_9");
		array_puntos_instanciar_monoplazas[9] = GameObject.Find("Punto_10");
		array_puntos_instanciar_monoplazas[10] = GameObject.Find("Punto_11");
		array_puntos_instanciar_monoplazas[11] = GameObject.Find("Punto_12");
		//Modo mundial
		if (VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP")
		{
			// Integer Random.Range excludes 12, so the slot is between 0 and 11.
			indice_posicion_salida_player = UnityEngine.Random.Range(0, 12);
			player = (GameObject) GameObject.Instantiate(prefab_formula_1_player, array_puntos_instanciar_monoplazas[indice_posicion_salida_player].transform.position, array_puntos_instanciar_monoplazas[indice_posicion_salida_player].transform.rotation);
			//Establece el array de coches de IA y hace las instantiaciones correspondientes de sus prefabs.
			array_formula_1_ia = new GameObject[11];
			// contador is the next free AI slot and advances only for grid points that are not the
			// player's, so eleven points fill indexes 0 to 10. For example, a player on slot 3
			// sends grid points 0 to 2 into AI slots 0 to 2, and grid points 4 to 11 into AI slots
			// 3 to 10.
			int contador = 0;
			int type_ia;
			for (int i = 0; i < array_puntos_instanciar_monoplazas.Length; i++)
			{
			    // Drawn for every grid point, including the player's, and picks one of three AI
			    // prefabs with equal chance.
			    type_ia = UnityEngine.Random.Range(0, 3);
				if (i != indice_posicion_salida_player)
				{
				    if (contador <= array_formula_1_ia.Length)
				    {
				        if (type_ia == 0)
				            array_formula_1_ia[contador] = (GameObject) GameObject.Instantiate(Resources.Load("Coches_IA/Formula1_IA_0", typeof(GameObject)), array_puntos_instanciar_monoplazas[i].transform.position, array_puntos_instanciar_monoplazas[i].transform.rotation);
				        else if (type_ia == 1)
				            array_formula_1_ia[contador] = (GameObject) GameObject.Instantiate(Resources.Load("Coches_IA/Formula1_IA_1", typeof(GameObject)), array_puntos_instanciar_monoplazas[i].transform.position, array_puntos_instanciar_monoplazas[i].transform.rotation);
				        else
				            array_formula_1_ia[contador] = (GameObject) GameObject.Instantiate(Resources.Load("Coches_IA/Formula1_IA_2", typeof(GameObject)), array_puntos_instanciar_monoplazas[i].transform.position, array_puntos_instanciar_monoplazas[i].transform.rotation);
				    }
				    else
				    {
				        contador--;
				    }
				    contador++;
				}
		    }
			// Each AI car gets a distinct tag, Player_IA_0 to Player_IA_10, by array index, while
			// all of them share the name PlayerIA. This relies on the loop above having filled all
			// eleven slots.
			for (int i = 0; i < array_formula_1_ia.Length; i++)
			{
			    array_formula_1_ia[i].tag = "Player_IA_" + i;
			    array_formula_1_ia[i].name = "PlayerIA";
			}
			// These run after instantiation and tagging. AjustarParametrosLluviaIA subtracts from
			// the torque that AjustarParametrosIA sets, so it must come after it.
			AjustarParametrosIA();
			CambiarMaterialesIA();
			EstablecerNombresPilotosIA();
			AjustarParametrosLluviaIA();
		}
		else
		{
			//El coche player siempre es el primero con independencia del modo de juego.
			player = (GameObject) GameObject.Instantiate(prefab_formula_1_player, array_puntos_instanciar_monoplazas[0].transform.position, array_puntos_instanciar_monoplazas[0].transform.rotation);
		}
		//Obtiene los parámetros del player una vez realizada la instantiación
		script_parametros_coche = (ParametrosCoche) player.GetComponent(typeof(ParametrosCoche));
		// Both player adjustments use script_parametros_coche, fetched just above from the
		// instantiated car. The rain penalty is applied before the upgrades add to the torque.
		AjustarParametrosLluviaPlayer();
		EstablecerConfiguracionMonoplazaPlayer();
	}

	//Establece la configuración de las mejoras del player.
	public virtual void EstablecerConfiguracionMonoplazaPlayer()
	{
	    // Torque rises by 1.6 per engine upgrade and 1.7 per aerodynamic upgrade; for example, 3
	    // engine and 2 aero upgrades add 4.8 + 3.4 = 8.2.
	    script_parametros_coche.SetEngineTorque(script_parametros_coche.GetEngineTorque() + PlayerPrefs.GetInt("MejorasEngine", 0) * 1.6f + PlayerPrefs.GetInt("MejorasAerodinamica", 0) * 1.7f);
		// Upgrade counts are passed as stored, and are 0 when never saved.
		script_parametros_coche.SetResistenciaImpactos(PlayerPrefs.GetInt("MejorasResistenciaImpactos", 0));
		script_parametros_coche.SetResistenciaNeumaticos(PlayerPrefs.GetInt("MejorasResistenciaNeumaticos", 0));
	}

	//Establece los parámetros de la IA en función de la dificultad.
	public virtual void AjustarParametrosIA()
	{
	    int potencia;
	    for (int i = 0; i < array_formula_1_ia.Length; i++)
	    {
	        script_control_monoplaza_ia = (ControlMonoplazaIA) array_formula_1_ia[i].GetComponent("ControlMonoplazaIA");
	        // Torque drops by 2 per array index with a floor of 160. With a cap of 210 the cars
	        // get 210, 208, down to 190. With a cap of 170, cars 5 onward stay at 160.
	        potencia = engine_maximo_ia - i * 2;
	        if (potencia < 160)
	            potencia = 160;
	        script_control_monoplaza_ia.SetEngineTorque(potencia);
	    }
	}

	//Establece los nombres de los pilotos
	public virtual void EstablecerNombresPilotosIA()
	{
	    string[] array_nombre_pilotos = new string[11];
	    for (int i = 0; i < array_formula_1_ia.Length; i++)
	    {
	        // The preference keys NombrePilotoIA_1 to NombrePilotoIA_11 are 1-based, while the
	        // defaults array is 0-based. Names that were never saved fall back to the
	        // VariablesGlobales defaults, which must hold at least eleven entries.
	        array_nombre_pilotos[i] = PlayerPrefs.GetString("NombrePilotoIA_" + (i + 1), VariablesGlobales.array_nombres_pilotos_predeterminados[i]);
	        script_control_monoplaza_ia = (ControlMonoplazaIA) array_formula_1_ia[i].GetComponent("ControlMonoplazaIA");
	        script_control_monoplaza_ia.SetNombrePiloto(array_nombre_pilotos[i]);
	    }
	}

	//Registra las preferencias de color de los coches de la IA en un array de int que referencia a la posición del array de colores.
	//Como máximo cada piloto tendrá un color diferente.
	public virtual void CambiarMaterialesIA()
	{
	    // The default colour index is the car index, wrapping at 8, so cars 0 to 7 take 0 to 7 and
	    // cars 8 to 10 take 0 to 2. A saved ColorCocheIA_n value overrides the default and must be
	    // between 0 and 7.
	    array_colores_seleccionados = new int[11];
	    int valor = 0;
	    for (int i = 0; i < 11; i++)
	    {
	        if (i == 8) // Si te pasas de 8 colores vuelves al primero
	            valor = 0;
	        array_colores_seleccionados[i] = PlayerPrefs.GetInt("ColorCocheIA_" + (i + 1), valor);
	        array_formula_1_ia[i].renderer.material = array_materiales_coches_ia[array_colores_seleccionados[i]];
	        valor++;
	    }
	}

	//Realiza las modificaciones necesarias para IA en el modo lluvia
	public virtual void AjustarParametrosLluviaIA()
	{
	    int i;
	    if (VariablesGlobales.lluvia_activa)
	    {
	        for (i = 0; i < 11; i++)
	        {
	            script_control_monoplaza_ia = (ControlMonoplazaIA) array_formula_1_ia[i].GetComponent("ControlMonoplazaIA");
	            // In rain every AI car loses 15 torque, and the cast truncates the result to an
	            // int.
	            script_control_monoplaza_ia.SetEngineTorque((int) (script_control_monoplaza_ia.GetEngineTorque() - 15));
	        }
	    }
	    else
	    {
	        for (i = 0; i < 11; i++)
	        {
	            // In dry weather the LuzTraseraIA and EstelaAguaIA children of each AI car are
	            // switched off; in rain they stay as the prefab has them.
	            array_formula_1_ia[i].transform.Find("LuzTraseraIA").gameObject.SetActive(false);
	            array_formula_1_ia[i].transform.Find("EstelaAguaIA").gameObject.SetActive(false);
	        }
	    }
	}

	//Realiza las modificaciones necesarias del player en lluvia
	public virtual void AjustarParametrosLluviaPlayer()
	{
	    if (VariablesGlobales.lluvia_activa)
	    {
	    	// Applies the same 15-torque rain penalty as the AI cars get.
	    	script_parametros_coche.SetEngineTorque(script_parametros_coche.GetEngineTorque() - 15);
	    }
	}
}
