using UnityEngine;

/// <summary>
/// Plays audioSource on wake unless the PlayerPrefs int under KEY is nonzero.
/// </summary>
public class SoundOnOFF : MonoBehaviour {

public string KEY;
public AudioSource audioSource;
	void Awake () 
	{
		if(PlayerPrefs.GetInt(KEY,0) == 0)
		{
			if(!audioSource.isPlaying)
			audioSource.Play();
		}
		else
		{
			audioSource.Stop();
		}
	}

	public void ON () 
	{
		if(!audioSource.isPlaying)
			audioSource.Play();
		
	}

	public void OFF () 
	{
		// Pausing lets ON resume from the same position.
		audioSource.Pause();
	}
}
