/*
 * Holds an AI car's engine torque and driver name; the virtual accessors only store and return
 * them, with no checks.
 */
using System;

using UnityEngine;



[Serializable]

public class ControlMonoplazaIA : MonoBehaviour

{

	public float engine_torque;
	public string nombre_piloto;

	public ControlMonoplazaIA()
	{
	}

	public virtual float GetEngineTorque()
	{
		return engine_torque;
	}

	public virtual void SetEngineTorque(float valor)
	{
		engine_torque = valor;
	}

	public virtual void SetNombrePiloto(string nombre)
	{
		nombre_piloto = nombre;
	}
}
