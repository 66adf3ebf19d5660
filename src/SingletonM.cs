using UnityEngine;

/// <summary>
/// One component of type T, made on a GameObject of its own the first time it is asked for.
/// </summary>
public class SingletonM<T> where T : MonoBehaviour, new() {
	private static T _instance;
	public static T instance
	{
		get {
			if (_instance == null) {
				_instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return _instance;
		}
	}
}
