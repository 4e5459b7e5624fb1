/*
 * Plays music and sound effects for the whole game and survives scene loads. Static wrappers check
 * that an instance exists and that the matching on-flag is set, then call instance methods that
 * find a child of MUSIC or SFX by name and drive its AudioSource. Pausing deactivates both
 * containers.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	
	public static AudioManager instance ;
	public GameObject MUSIC;
	public GameObject SFX;
	public static bool sfxOn = true;
	public static bool musicOn = true;
	
	
	void Awake () {
		instance = this; 
		DontDestroyOnLoad(transform.gameObject);
		// A nonzero AudioOn turns both music and effects off. The stored value is rewritten as 1
		// or 0, so the setting keeps the same meaning on the next Awake.
		if(PlayerPrefs.GetInt("AudioOn")!=0)
		{
			musicOn = false;
			sfxOn = false;
			PlayerPrefs.SetInt("AudioOn",1);
		}else
		{
			musicOn = true;
			sfxOn = true;
			PlayerPrefs.SetInt("AudioOn",0);
		}
		
	}
	
	//  metodi statici utili per riprodurre i suoni e la musica
	
	public static void playMusic(string nome)
	{
		if(instance && musicOn)
			instance.PlayMusic(nome);
	}
	
	public static void stopMusic()
	{
		// Unlike the other wrappers, this one is not gated by musicOn. spegniMusica clears that
		// flag, so playMusic does nothing until musicOn is set true again.
		if(instance)
			instance.spegniMusica();
	}
	
	public static void playEffect(string nome)
	{
		if(instance && sfxOn)
			instance.PlayEffect(nome);
	}
	
	public static void stopEffect(string nome)
	{
		if(instance && sfxOn)
			instance.StopEffect(nome);
	}
	
	public static void playEffectLoop(string nome)
	{
		if(instance && sfxOn)
			instance.PlayEffectLoop(nome);
	}
	
	public static void stopEffectLoop(string nome)
	{
		if(instance && sfxOn)
			instance.StopEffectLoop(nome);
	}	
	
	
	
	//Da questo punto in poi è presente la logica che ci permette di controllare ogni effetto o suono, qui bisogna modificare
	// se aggiungete nuovi elementi sonori
	
	public void PlayEffect(string nome)
	{
		// The child named nome must exist under SFX and carry an AudioSource. While SFX is
		// inactive, nothing plays.
		if(SFX.activeInHierarchy)
		SFX.transform.FindChild(nome).GetComponent<AudioSource>().Play();
	}
	
	public void StopEffect(string nome)
	{
		if(SFX.activeInHierarchy)
			{
		SFX.transform.FindChild(nome).GetComponent<AudioSource>().Stop();
			}
	}
	
	public void StopAllEffect()
	{
		if(instance && sfxOn)
		{
			if(SFX.activeInHierarchy)
			{
				for(int i=0; i<SFX.transform.childCount; i++)
				{
				SFX.transform.GetChild(i).GetComponent<AudioSource>().Stop();
				}
			}
		}
	}
	
	
	public void PlayEffectLoop(string nome)
	{
		if(SFX.activeInHierarchy)
		{
			SFX.transform.FindChild(nome).GetComponent<AudioSource>().Play();
			SFX.transform.FindChild(nome).GetComponent<AudioSource>().loop = true;
		}
		
	}
	
	public void StopEffectLoop(string nome)
	{
		if(SFX.activeInHierarchy)
		{
			
			// loop is cleared before stopping, so a later PlayEffect on the same source plays only
			// once.
			SFX.transform.FindChild(nome).GetComponent<AudioSource>().loop = false;
			SFX.transform.FindChild(nome).GetComponent<AudioSource>().Stop();
		}
			
	}
	
	public void PlayMusic(string nome)
	{
		// Toggling the container off and on stops whatever track was playing before the named
		// child starts.
		MUSIC.gameObject.SetActive(false);
		MUSIC.gameObject.SetActive(true);

		MUSIC.transform.FindChild(nome).GetComponent<AudioSource>().Play();
	}
	
	public void spegniMusica()
	{
		MUSIC.SetActive(false);
		musicOn = false;
	}
	
	public void pausaAudio()
	{
		// Deactivating stops the sources rather than pausing them. unPausaAudio reactivates only
		// the containers whose flag is on and does not call Play itself.
		SFX.SetActive(false);
		MUSIC.SetActive(false);
	}
	public void unPausaAudio()
	{
		if(sfxOn)
			SFX.SetActive(true);
		if(musicOn)
			MUSIC.SetActive(true);
	}
}
