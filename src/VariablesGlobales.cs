using System;

using UnityEngine;



[Serializable]

public class VariablesGlobales : MonoBehaviour

{

	//Las elecciones de los menús para la carrera
	public static bool lluvia_activa;
	public static int coche_seleccionado;
	public static string modo_juego;
	//Nombres de los pilotos IA cuando no hay preferencias guardadas
	public static string[] array_nombres_pilotos_predeterminados = new string[] { "Marco Duarte", "Lucas Ferrer", "Iker Salas", "Bruno Lago", "Hugo Prieto", "Dario Vidal", "Leo Marin", "Pablo Arias", "Gael Soto", "Teo Roldan", "Adrian Nieto" };

	public VariablesGlobales()
	{
	}
}
