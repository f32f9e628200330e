/*
 * Holds the player car's engine torque and its impact and tyre resistance levels; the virtual
 * setters store values as given, without range checks, and the tests read the fields directly.
 */
using System;

using UnityEngine;



[Serializable]

public class ParametrosCoche : MonoBehaviour

{

	public float engine_torque;
	public int resistencia_impactos;
	public int resistencia_neumaticos;

	public ParametrosCoche()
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

	public virtual void SetResistenciaImpactos(int valor)
	{
		resistencia_impactos = valor;
	}

	public virtual void SetResistenciaNeumaticos(int valor)
	{
		resistencia_neumaticos = valor;
	}
}
