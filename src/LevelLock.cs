using UnityEngine;

/// <summary>
/// A lock of the level-select scene on the level it opens.
/// </summary>
public class LevelLock : MonoBehaviour
{
	public LevelToUnlock LevelToUnlock;
}
