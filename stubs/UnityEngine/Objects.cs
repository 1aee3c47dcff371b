// Stands in for the Unity engine's objects, components, sounds and textures so that the menu runs here.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(component => component is T) as T;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		// As in Unity 4: the AudioSource on the same GameObject.
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null) value.children.Add(this);
			}
		}

		// A direct child by its GameObject's name, or null.
		public Transform FindChild(string name) {
			return children.Find(child => child.gameObject.name == name);
		}
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Console.WriteLine("[sound] " + gameObject.name + " plays");
		}

		public void Stop() {
			isPlaying = false;
			Console.WriteLine("[sound] " + gameObject.name + " stops");
		}
	}

	// A blank placeholder: there is no art here, only the texture's name.
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUITexture : Component {
		public Texture texture;
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
