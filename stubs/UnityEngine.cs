// Plain stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call,
// plus Motor, the host's side (reset, frame step). Unity itself is not here and is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object objeto)
		{
			// Only a null check here; in Unity a destroyed object also gives false.
			return objeto != null;
		}

		// Copia un GameObject con sus componentes e hijos y la pone en la escena
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Casts to GameObject, so any other Object throws InvalidCastException here; Unity can
			// also copy components and assets.
			GameObject copia = Copiar((GameObject) original, position, rotation);
			copia.name = original.name + "(Clone)";
			return copia;
		}

		static GameObject Copiar(GameObject original, Vector3 posicion, Quaternion rotacion)
		{
			GameObject copia = new GameObject(original.name) { tag = original.tag };
			copia.SetActive(original.activeSelf);
			foreach (Component componente in original.componentes)
				if (!(componente is Transform))
					copia.componentes.Add(componente.Copiar(copia));
			copia.transform.position = posicion;
			copia.transform.rotation = rotacion;
			foreach (Transform hijo in original.transform.hijos)
				Copiar(hijo.gameObject, hijo.position, hijo.rotation).transform.parent = copia.transform;
			return copia;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> escena = new List<GameObject>();
		internal List<Component> componentes = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			escena.Add(this);
		}

		public Transform transform => (Transform) GetComponent(typeof(Transform));
		public Renderer renderer => (Renderer) GetComponent(typeof(Renderer));

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component GetComponent(Type type)
		{
			return componentes.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return componentes.Find(componente => componente.GetType().Name == type);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}

		public static GameObject Find(string name)
		{
			// Inactive objects are searched too, while Unity's Find and FindGameObjectWithTag
			// return only active ones; an undefined tag gives null here, where Unity throws.
			return escena.Find(objeto => objeto.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return escena.Find(objeto => objeto.tag == tag);
		}

		internal void SalirDeEscena()
		{
			escena.Remove(this);
			foreach (Transform hijo in transform.hijos)
				hijo.gameObject.SalirDeEscena();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		// Copia campo a campo, ligada a otro objeto
		internal Component Copiar(GameObject objeto)
		{
			Component copia = (Component) MemberwiseClone();
			copia.gameObject = objeto;
			return copia;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> hijos = new List<Transform>();

		public Transform parent
		{
			// Only appends to the new parent's children: there is no getter, an earlier parent
			// keeps the child and null throws NullReferenceException, unlike Unity, which moves
			// the child and detaches it on null.
			set { value.hijos.Add(this); }
		}

		public Transform Find(string name)
		{
			return hijos.Find(hijo => hijo.gameObject.name == name);
		}
	}

	public class MonoBehaviour : Component
	{
		internal static List<(IEnumerator rutina, float hasta)> rutinas = new List<(IEnumerator, float)>();

		// Corre la rutina hasta su primer yield; un WaitForSeconds la deja esperando
		public void StartCoroutine(IEnumerator routine)
		{
			Seguir(routine);
		}

		internal static void Seguir(IEnumerator rutina)
		{
			// Only a WaitForSeconds delays; any other yielded value, a nested routine included,
			// resumes at the next frame step instead of running as in Unity. StartCoroutine
			// returns void here, where Unity returns a Coroutine.
			if (rutina.MoveNext())
				rutinas.Add((rutina, Time.time + ((rutina.Current as WaitForSeconds)?.segundos ?? 0)));
		}
	}

	public class WaitForSeconds
	{
		internal float segundos;

		public WaitForSeconds(float seconds)
		{
			segundos = seconds;
		}
	}

	// El lado del anfitrión: vacía el motor y avanza los frames
	public static class Motor
	{
		public static void Reiniciar()
		{
			GameObject.escena.Clear();
			Resources.assets.Clear();
			PlayerPrefs.valores.Clear();
			MonoBehaviour.rutinas.Clear();
			GUI.etiquetas.Clear();
			Input.touches = new Touch[0];
			Time.time = 0;
			AudioListener.volume = 1;
		}

		// Avanza el tiempo y reanuda las rutinas que ya toca
		public static void PasoDeFrame()
		{
			// Time.time grows by deltaTime whatever timeScale is, while Unity's Time.time is
			// scaled.
			Time.time += Time.deltaTime;
			List<(IEnumerator rutina, float hasta)> listas = MonoBehaviour.rutinas.FindAll(rutina => rutina.hasta <= Time.time);
			MonoBehaviour.rutinas.RemoveAll(rutina => rutina.hasta <= Time.time);
			foreach ((IEnumerator rutina, float hasta) in listas)
				MonoBehaviour.Seguir(rutina);
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// Un GameObject añadido aquí es un prefab y sale de la escena
		public static void Add(string path, Object asset)
		{
			(asset as GameObject)?.SalirDeEscena();
			assets[path] = asset;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> valores = new Dictionary<string, object>();

		public static string GetString(string key, string defaultValue)
		{
			return valores.TryGetValue(key, out object valor) && valor is string texto ? texto : defaultValue;
		}

		public static int GetInt(string key, int defaultValue)
		{
			return valores.TryGetValue(key, out object valor) && valor is int numero ? numero : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			valores[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			valores[key] = value;
		}
	}

	public static class Time
	{
		public static float deltaTime = 1 / 60f;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public record struct Touch(TouchPhase phase, Vector2 position);

	public enum TouchPhase { Began, Moved }

	public static class GUI
	{
		public static GUISkin skin;
		public static List<(Rect rect, string texto)> etiquetas = new List<(Rect, string)>();

		public static void Label(Rect position, string text)
		{
			etiquetas.Add((position, text));
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Light : Component
	{
		public float intensity;
		public LightShadows shadows;
		public float shadowStrength;
		public float shadowBias;
	}

	public enum LightShadows { None, Hard, Soft }

	public enum FogMode { Linear, ExponentialSquared }

	public class Material : Object
	{
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static FogMode fogMode;
		public static float fogStartDistance;
		public static float fogEndDistance;
		public static float fogDensity;
		public static Color fogColor;
		public static Color ambientLight;
		public static Material skybox;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Random
	{
		static System.Random azar = new System.Random();

		// El máximo queda fuera
		public static int Range(int min, int max)
		{
			return azar.Next(min, max);
		}
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color black => new Color(0, 0, 0, 1);
	}

	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z);

	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}

	public record struct Rect(float x, float y, float width, float height)
	{
		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}
