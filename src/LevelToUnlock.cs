using UnityEngine;

/// <summary>
/// Holds the level that a lock of the level-select scene opens.
/// </summary>
public class LevelToUnlock : MonoBehaviour
{
	public LevelProps Level;
}
