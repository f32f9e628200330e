/*
 * Empty component that Escena attaches to every player car prefab.
 */
using System;

using UnityEngine;



[Serializable]

public class ControlCochePlayer : MonoBehaviour

{

	public ControlCochePlayer()
	{
	}
}
