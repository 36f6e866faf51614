// Stand-in for Unity's GameObject and its scene: a plain list of objects. Not the engine.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		/// <summary>
		/// The objects of the loaded scene.
		/// </summary>
		internal static List<GameObject> Scene = new List<GameObject>();

		internal List<Component> Components = new List<Component>();

		public GameObject() : this("New Game Object") {}

		public GameObject(string name) : this(name, true) {}

		/// <summary>
		/// An asset, such as a loaded prefab, is not in the scene.
		/// </summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			if(inScene) {
				Scene.Add(this);
			}
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Makes the component and joins it to this object; Awake is not sent.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			Components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach(Component component in Components) {
				if(component is T) {
					return (T)(object)component;
				}
			}
			return default(T);
		}

		/// <summary>
		/// An active object of the scene with that name, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach(GameObject gameObject in Scene) {
				if(gameObject.activeSelf && gameObject.name == name) {
					return gameObject;
				}
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new object[] { value });
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of the object, private ones and ones declared
		/// in a base class included.
		/// </summary>
		void Send(string methodName, object[] args)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach(Component component in Components.ToArray()) {
				if(!(component is MonoBehaviour)) {
					continue;
				}
				for(System.Type type = component.GetType(); type != null; type = type.BaseType) {
					MethodInfo method = type.GetMethod(methodName, flags, null, System.Type.GetTypeArray(args), null);
					if(method != null) {
						method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
						break;
					}
				}
			}
		}
	}
}
