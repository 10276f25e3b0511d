/*
 * Keeps one music player alive across scene loads, with a menu track and a game track playing
 * together and one made audible by volume. Awake tags each instance with a random number, Start
 * keeps only the instance found under the name "MenuSong", and Update sets both volumes from the
 * scene name and the MuteMusic preference.
 */
using UnityEngine;

public class MenuSongScript : MonoBehaviour {

	public AudioClip MenuSong;
	public AudioClip GameSong;
	public AudioSource MenuSongSoundSource;
	public AudioSource GameSongSoundSource;


	public  float ran ;
	int frameCount;
	
	// Called before start once
	void Awake()
	{
		ran = Random.Range(0, 100000);
		DontDestroyOnLoad(transform.gameObject);
		DontDestroyOnLoad(MenuSongSoundSource);
	}
	
	// Use this for initialization
	void Start () {
		
		// A copy that arrives with a newly loaded scene has a different random tag, so it is
		// destroyed while the found original keeps playing.
		if(GameObject.Find("MenuSong").GetComponent<MenuSongScript>().ran != ran )
		{
			Destroy(gameObject);
		}
		
		
		MenuSongSoundSource = gameObject.AddComponent<AudioSource>();
		MenuSongSoundSource.clip = MenuSong;
		MenuSongSoundSource.volume = 0;
		MenuSongSoundSource.loop = true;
		// Both tracks start looping at zero volume, so switching music later only changes volumes
		// and never restarts a clip.
		MenuSongSoundSource.Play();
		MenuSongSoundSource.minDistance = 5;
		MenuSongSoundSource.dopplerLevel = 0;
		
		
		GameSongSoundSource = gameObject.AddComponent<AudioSource>();
		GameSongSoundSource.clip = GameSong;
		GameSongSoundSource.volume = 0;
		GameSongSoundSource.loop = true;
		GameSongSoundSource.Play();
		GameSongSoundSource.minDistance = 5;
		GameSongSoundSource.dopplerLevel = 0;
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// frameCount counts 0 to 6, so this block runs once every seventh frame.
		if( frameCount > 5 )
		{
			frameCount = 0;
			transform.position = Camera.main.transform.position;
			
			// During loading scenes the volumes stay unchanged, so whichever track was audible
			// continues through the load.
			if(Application.loadedLevelName == "LoadingScene" || Application.loadedLevelName == "LoadingScene_Empty" || Application.loadedLevelName == "LoadingSceneUp" )
			{
				
			}
			else
			if(Application.loadedLevelName == "GameLevel" || Application.loadedLevelName == "GameLevel2" 
			   || Application.loadedLevelName == "GameLevel3" || Application.loadedLevelName == "GameLevel4"             )
			{
				if(PlayerPrefs.GetInt("MuteMusic") == 1)
				{
					MenuSongSoundSource.volume = 0;
					GameSongSoundSource.volume  = 0;
				}
				else
				{
					MenuSongSoundSource.volume = 0;
					GameSongSoundSource.volume  = 0.2f;
				}
			}
			else
			{
				if(PlayerPrefs.GetInt("MuteMusic") == 1)
				{
					MenuSongSoundSource.volume = 0;
					GameSongSoundSource.volume  = 0;
				}
				else
				{
					MenuSongSoundSource.volume = 0.5f;
					GameSongSoundSource.volume  = 0;
				}
			}
		}
		else
		{
			frameCount ++;
		}
	}


}
