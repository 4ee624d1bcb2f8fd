using UnityEngine;

/// <summary>
/// Plays the game's sound effects.
/// </summary>
public class AudioManager : SingletonMonobehaviour<AudioManager> {
	public void PlayFX(AudioClip clip) {
		AudioSource.PlayClipAtPoint(clip, transform.position);
	}
}
