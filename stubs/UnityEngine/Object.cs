// Stand-in for Unity's UnityEngine.Object: the base of what the scene holds. Not the engine.
using System;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// A GameObject gives a new GameObject in the scene named "&lt;name&gt;(Clone)".
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return new GameObject(((GameObject)original).name + "(Clone)");
		}

		/// <summary>
		/// The first component of that type on an object of the scene, else null.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach(GameObject gameObject in GameObject.Scene) {
				foreach(Component component in gameObject.Components) {
					if(type.IsInstanceOfType(component)) {
						return component;
					}
				}
			}
			return null;
		}
	}
}
