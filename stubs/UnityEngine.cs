// A stand-in for the Unity engine, which can't run here: only the members that the Survival
// scripts and their example host call, doing the engine's work in the plainest way.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Copies a GameObject with all its components; fields that pointed at the original or its
		/// components point at the copy's, as for a prefab.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object {
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name);
			Dictionary<object, object> copies = new Dictionary<object, object> { { source, copy } };
			foreach (Component c in source.components) {
				Component clone = (Component)c.MemberwiseClone();
				copy.components.Add(clone);
				copies[c] = clone;
			}
			foreach (Component clone in copy.components) {
				for (Type t = clone.GetType(); t != null; t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(clone);
						if (value != null && copies.ContainsKey(value))
							f.SetValue(clone, copies[value]);
					}
				}
			}
			return copy as T;
		}

		/// <summary>
		/// A destroyed GameObject loses its components.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject)
				((GameObject)obj).components.Clear();
		}
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component>();

		public GameObject (string _name) {
			name = _name;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find(c => c is T);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each component that has one.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray()) {
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null)
					method.Invoke(c, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {}
	public class MonoBehaviour : Behaviour {}
	public class Animator : Behaviour {}
	public class Sprite : Object {}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localScale;
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float _x, float _y) {
			x = _x;
			y = _y;
		}
	}

	public struct Vector3 {
		public static readonly Vector3 one = new Vector3(1, 1, 1);
		public float x, y, z;

		public Vector3 (float _x, float _y, float _z) {
			x = _x;
			y = _y;
			z = _z;
		}
	}

	public struct Color {
		public static readonly Color green = new Color(0, 1, 0, 1), red = new Color(1, 0, 0, 1);
		public float r, g, b, a;

		public Color (float _r, float _g, float _b, float _a) {
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}
	}

	/// <summary>
	/// Assets by path; the host stores them with Add, as the editor's Resources folders would.
	/// </summary>
	public static class Resources {
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Add (string path, Object asset) {
			assets[path] = asset;
		}

		public static T Load<T> (string path) where T : Object {
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset as T : null;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public Sprite sprite;
		public Color color;
	}

	public class Text : MonoBehaviour {
		public string text;
		public Color color;
	}
}
