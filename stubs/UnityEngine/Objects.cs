// Stand-in for the Unity engine's scene objects (Object, GameObject, Component and the components
// the game uses). Unity cannot run here; Host.cs plays the engine's part.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// As in Unity, an object that exists tests true.
		public static implicit operator bool(Object o) => o != null;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name => gameObject.name;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		// A new object belongs to the scene being built or played.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		// Calls the no-argument method of that name, public or private, on each script of the object.
		public void SendMessage(string methodName)
		{
			foreach (var c in components.ToArray())
				Host.Call(c, methodName);
		}

		public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);
	}

	public class Transform : Component
	{
		public Transform parent { get; set; }
		public Vector3 localPosition { get; set; }
		public Vector3 position => parent == null ? localPosition : parent.position + localPosition;
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class GUITexture : Component
	{
		public Rect pixelInset { get; set; }

		// The inset is moved by the object's position, which is in screen fractions as in Unity.
		public Rect GetScreenRect()
		{
			var r = pixelInset;
			r.x += transform.position.x * Screen.width;
			r.y += transform.position.y * Screen.height;
			return r;
		}

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}
}
