using UnityEngine;

/// <summary>
/// Only holds a root level set in the scene; Start and Update do nothing.
/// </summary>
public class LevelCollection : MonoBehaviour
{
	public LevelProps Comic;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
