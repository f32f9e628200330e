using System;

using UnityEngine;



[Serializable]

public class CarSmoothFollow : MonoBehaviour

{

	//Altura y distancia de la cámara respecto al coche
	public float altura;
	public float distancia;

	public CarSmoothFollow()
	{
	}

	public virtual void SetAltura(float valor)
	{
		altura = valor;
	}

	public virtual void SetDistancia(float valor)
	{
		distancia = valor;
	}
}
