// Stand-in for UnityScript's dynamic array (UnityScript.Lang.Array): a fixed list of items and its typed copy.
using System;

namespace UnityScript.Lang
{
	public class Array
	{
		object[] elementos;

		public Array(int capacity)
		{
			elementos = new object[capacity];
		}

		public object this[int index]
		{
			get { return elementos[index]; }
			set { elementos[index] = value; }
		}

		// Copia con el tipo pedido, mismo largo y mismos elementos
		public System.Array ToBuiltin(Type type)
		{
			System.Array copia = System.Array.CreateInstance(type, elementos.Length);
			for (int i = 0; i < elementos.Length; i++)
				copia.SetValue(elementos[i], i);
			return copia;
		}
	}
}
