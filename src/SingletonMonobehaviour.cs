using UnityEngine;

/// <summary>
/// Base of the managers: Instance is the live T, set when it wakes and cleared when it is destroyed.
/// </summary>
public class SingletonMonobehaviour<T> : MonoBehaviour where T : SingletonMonobehaviour<T> {
	public static T Instance { get; private set; }

	protected virtual void Awake() {
		Instance = (T)this;
	}

	protected virtual void OnDestroy() {
		if (Instance == this) {
			Instance = null;
		}
	}
}
