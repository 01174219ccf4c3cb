using System.Collections;

using UnityEngine;

/////////////////////////////////
// SoundManager                //
/////////////////////////////////
public class SoundManager : MonoBehaviour {
	/// <summary>
	/// Names of the child objects carrying the audio sources.
	/// </summary>
	public string _sourceNameButtonSFX = "ButtonSFX";
	public string _sourceNameBGM = "BGM";
	public string _sourceNameDoneConfirmationSFX = "DoneConfirmationSFX";
	
	private Hashtable _sources;
	
	public void FindSources()
	{
		_sources = new Hashtable();
		foreach (string sourceName in new string[] {_sourceNameButtonSFX, _sourceNameBGM, _sourceNameDoneConfirmationSFX})
		{
			Transform t = transform.Find(sourceName);
			if (t == null)
				Debug.LogError("Could not find audio source " + sourceName);
			else
				_sources[sourceName] = t.GetComponent(typeof(AudioSource));
		}
	}
	
	private AudioSource Source(string sourceName)
	{
		if (_sources == null)
			FindSources();
		return _sources[sourceName] as AudioSource;
	}
	
	/// <summary>
	/// Level 0 mutes, any other level plays at full volume: sounds for the effects, music for the
	/// music.
	/// </summary>
	public void SetMixerVolume(int sounds, int music)
	{
		Source(_sourceNameButtonSFX).volume = sounds == 0 ? 0.0f : 1.0f;
		Source(_sourceNameDoneConfirmationSFX).volume = sounds == 0 ? 0.0f : 1.0f;
		Source(_sourceNameBGM).volume = music == 0 ? 0.0f : 1.0f;
	}
	
	public void Play(string source, AudioClip clip)
	{
		Source(source).PlayOneShot(clip);
	}
	
	public void PlayMusic(string source)
	{
		AudioSource s = Source(source);
		s.loop = true;
		s.Play();
	}
}
