// Stand-in for the Unity engine, which is not rebuilt here: the scene objects and components that
// this project's scripts use, with only the members they call. Application.RunFrame drives them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// Like Unity, a missing or destroyed object tests false.
		public static implicit operator bool(Object obj) {
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj) {
			obj.destroyed = true;
			if(obj is Component component) {
				component.gameObject.components.Remove(component);
			}
			if(obj is GameObject gameObject) {
				gameObject.components.ForEach(c => c.destroyed = true);
				GameObject.all.Remove(gameObject);
			}
		}

		// Components of the given type on the active objects of the scene, in creation order.
		public static T[] FindObjectsOfType<T>() where T : Object {
			return GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		// Awake runs as the component is added.
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindWithTag(string tag) {
			return all.FirstOrDefault(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

		public void Invoke(string methodName, float time) {
			invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
		}

		internal void RunInvokes() {
			foreach(KeyValuePair<string, float> invoke in invokes.Where(i => i.Value <= Time.time).ToList()) {
				invokes.Remove(invoke);
				if(this) {
					Call(invoke.Key);
				}
			}
		}

		// Unity calls a behaviour's messages whether they are public or private.
		internal void Call(string method) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		// The position is in viewport units; pixelInset offsets and sizes it in pixels.
		public Rect GetScreenRect() {
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}
}
