using UnityEngine;

/// <summary>
/// GameObjectの補助.
/// </summary>
public static class VLGameObjectUtil
{
	/// <summary>
	/// current when set, else the active object of that name.
	/// </summary>
	public static GameObject GetComponentGameObject(GameObject current, string name)
	{
		if(current != null) {
			return current;
		}
		return GameObject.Find(name);
	}
}
