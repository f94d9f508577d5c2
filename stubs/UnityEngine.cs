// Stand-in for the Unity engine, the host program that loads the game's scripts; it is not rebuilt
// here. It holds only what the scripts and the example call: objects found by name, components,
// SendMessage by reflection, settings kept in memory and a frame time scaled by Time.timeScale.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class MonoBehaviour : Component {}

	public class Collider : Component {}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Transform
	{
		public Vector3 forward=new Vector3(0, 0, 1);
	}

	public class GameObject
	{
		// The loaded scene's objects and those kept across loads; the host fills and clears it.
		public static List<GameObject> all=new List<GameObject>();
		public string name;
		public bool activeSelf=true;
		public Transform transform=new Transform();
		List<Component> components=new List<Component>();

		public GameObject(string name)
		{
			this.name=name;
			all.Add(this);
		}

		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent("Rigidbody"); } }

		public void SetActive(bool value)
		{
			activeSelf=value;
		}

		public Component AddComponent(Type type)
		{
			Component component=(Component)Activator.CreateInstance(type);
			component.gameObject=this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name==type);
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.activeSelf && g.name==name);
		}

		// Calls the named method on each script of this object, with the value where it takes one.
		public void SendMessage(string methodName, object value=null, SendMessageOptions options=SendMessageOptions.RequireReceiver)
		{
			bool received=false;
			foreach(Component component in components.ToArray())
			{
				MethodInfo method=component.GetType().GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
				if(method==null)
					continue;
				method.Invoke(component, method.GetParameters().Length==0 ? null : new[] { value });
				received=true;
			}
			if(!received && options==SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage "+methodName+" has no receiver!");
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x=x;
			this.y=y;
			this.z=z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x*x+y*y+z*z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x+b.x, a.y+b.y, a.z+b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a+b*-1; }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x*d, a.y*d, a.z*d); }
	}

	public static class PlayerPrefs
	{
		// Ints and floats share one store, kept in memory for this run.
		public static Dictionary<string, float> values=new Dictionary<string, float>();

		public static int GetInt(string key) { return (int)GetFloat(key); }
		public static float GetFloat(string key) { return values.TryGetValue(key, out float value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key]=value; }
		public static void SetFloat(string key, float value) { values[key]=value; }
	}

	public static class AudioListener
	{
		public static float volume=1;
	}

	public static class Time
	{
		public static float timeScale=1;
		// The host's frame length in seconds.
		public static float unscaledDeltaTime=1f/64;
		public static float deltaTime { get { return unscaledDeltaTime*timeScale; } }
	}

	public static class Mathf
	{
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Application
	{
		// The scene last asked for, -1 when none; the host loads it.
		public static int levelAsked=-1;

		public static void LoadLevel(int index)
		{
			levelAsked=index;
		}
	}
}
