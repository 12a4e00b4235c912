/*
 * Plays looping music, short effects and an engine sound through three AudioSources, loading clips
 * from Resources and adding any missing source to the object named "Main Camera". Volumes and
 * on/off states are static, so every instance shares them, and the music and effect states are
 * saved through the save manager. Public calls mostly set flags, and Update then runs the
 * per-frame fades. While no fade or mute flag is set, Update resets every source to the static
 * volume each frame. A crossfade fades out the playing loop, and once that fade ends Update starts
 * the stored clip and fades it in.
 */
using UnityEngine;

/* 
 * 
 * ALL SOUNDS ARE STORED ON THE MAIN CAMERA
 * 
 * loopAudioSource is the source for all the Loop sounds
 * fxAudioSource is the source for all the short effects
 * engineAudioSource is the source for the car engine
 * 
 */ 





public class SoundManager : MonoBehaviour {
	
	
	/// <summary>
	/// The Sound and FX levels
	/// </summary>
	public static float managerFxVolume;
	/// <summary>
	/// SetMusicState sets this to 0.3 when music is on and 0 when off, and SetFXState sets
	/// managerFxVolume above to 1 or 0.
	/// </summary>
	public static float managerSoundVolume;
	/// <summary>
	/// These start false, but Start replaces them with the saved states.
	/// </summary>
	public static bool musicOn = false;
	public static bool fxOn = false;
	
	/// <summary>
	/// The AudioSources to be used
	/// </summary>
	public AudioSource loopAudioSource;
	public AudioSource fxAudioSource;
	public AudioSource engineAudioSource;
	
	/// <summary>
	/// Fade in and fade out times
	/// </summary>
	public float fadeInTime;
	public float fadeOutTime;
	
	/// <summary>
	/// The checks for the true or false parameters
	/// </summary>
	private bool fadeOutLoop;
	private bool fadeIn;
	/// <summary>
	/// AddLoopSound and AddEngineSound both write this field, and StartLoopSound plays whatever
	/// clip it holds when called.
	/// </summary>
	private Object loadedSound;
	/// <summary>
	/// Scales the fade-in target, which is maxVolume times managerSoundVolume.
	/// </summary>
	private float maxVolume;
	/// <summary>
	/// FadeOutSound sets this when any of the three sources finishes fading out, not only the loop
	/// source.
	/// </summary>
	private bool fadeOutComplete;
	private bool startNewLoop;
	private bool stopAllSounds;
	private bool fadeOutFx;
	/// <summary>
	/// Blocks AddFxSound after StopSoundsWithFade, and is set again when any fade-out finishes.
	/// </summary>
	private bool canStartSound;
	private bool fadeOutEngine;
	
	
	/// <summary>
	/// Toggles rather than sets, so each call flips the state and saves the new value.
	/// </summary>
	public static void SetMusicState(){
		musicOn = !musicOn;
		ProjectReferences.SaveManagerRef.SaveMusicState(musicOn);
		
		if (musicOn)
			managerSoundVolume = 0.3f;
		else
			managerSoundVolume = 0;
	}
	
	public static void SetFXState(){
		fxOn = !fxOn;
		ProjectReferences.SaveManagerRef.SaveFxState(fxOn);
		
		if (fxOn)
			managerFxVolume = 1f;
		else
			managerFxVolume = 0;
	}
	
	
	// Use this for initialization
	void Start () {
		
		// The saved states are loaded inverted so that the toggles below flip them back and also
		// set the volumes; for example, saved music on gives false, then true with volume 0.3.
		musicOn =  !ProjectReferences.SaveManagerRef.GetMusicState();
		fxOn = !ProjectReferences.SaveManagerRef.GetFxState();
		
		SetMusicState();
		SetFXState();
		
		
		canStartSound = true;
		
		
		// These replace the inspector values; the volume rises 0.2 per second when fading in and
		// falls 1 per second when fading out.
		fadeInTime = 5;
		fadeOutTime = 1;
	}
	
	
	
	// Update is called once per frame
	void Update () {

		if (fadeOutLoop)
		{
			FadeOutSound(loopAudioSource, fadeOutTime);
		}
		if (fadeOutFx)
			FadeOutSound(fxAudioSource,fadeOutTime);
		
		if (fadeOutEngine)
			FadeOutSound(engineAudioSource,fadeOutTime);
		
		if (fadeIn)
		{
			FadeInSound(loopAudioSource, fadeInTime);
		}
		
		// Second half of a crossfade: after the old loop has faded out, Update plays the stored
		// clip from silence and fades it in.
		if (fadeOutComplete && startNewLoop)
			{
				fadeOutComplete = false;
				startNewLoop = false;
				fadeIn = true;
				StartLoopSound(true);
			}
		
		// While no fade or mute is active, volumes are forced every frame, so a per-call maxVolume
		// set directly on a source lasts only until the next such frame.
		if (!fadeIn && !fadeOutLoop && !stopAllSounds && !fadeOutFx && !fadeOutEngine)
		{
			if(fxAudioSource)
				fxAudioSource.volume = managerFxVolume;
			if (engineAudioSource)
				engineAudioSource.volume = managerFxVolume;
			
			if (loopAudioSource)
				loopAudioSource.volume = managerSoundVolume;
		}
	}
	
	
		/// <summary>
		/// Loads the sound by name.
		/// </summary>
		/// <returns>
		/// The sound by name.
		/// </returns>
		/// <param name='soundName'>
		/// Sound name.
		/// </param>
		/// <param name='folderName'>
		/// Folder name.
		/// </param>
	public Object LoadSoundByName(string soundName , string folderName = "") {

		
		// Resources.Load returns null when nothing is found, so a missing clip comes back as null
		// rather than reaching the catch; for example ("ButtonBack", "Sounds") loads
		// "Sounds/ButtonBack".
		Object tempLoadedSound =null;
		
		if (folderName == string.Empty)
		{
			try{
				tempLoadedSound = Resources.Load(soundName, typeof(AudioClip));
			}catch{
				Debug.Log("Error loading "+ soundName);
			}
		}
		else
		{
			try{
				tempLoadedSound = Resources.Load(folderName + "/" + soundName, typeof(AudioClip));
			}catch{
				Debug.Log("Error loading texture " +  soundName + " in folder " +folderName );
			}
		}
		return tempLoadedSound;
	}
	
	
	//add the loop sound with any given loop, used in for all levels menus
	public void AddLoopSound(string sound, bool _fadeIn = true, float _maxVolume = 1, bool loop = true)
	{
		Debug.Log ("ADD LOOP SOUND "+ sound);
		try
		{
			
			loadedSound = LoadSoundByName(sound ,"Sounds");
			maxVolume = _maxVolume;
			
			if (loopAudioSource == null)
					loopAudioSource = GameObject.Find ("Main Camera").AddComponent<AudioSource>();
			
			if (!stopAllSounds)
				loopAudioSource.volume =  _maxVolume * managerSoundVolume ; 
			
			// Three cases: no fade plays at once; a playing loop is crossfaded; otherwise the clip
			// starts from volume 0 and fades in.
			if (!_fadeIn)
				StartLoopSound(loop);
			
			else if (loopAudioSource.isPlaying)
						{
							// Only flags are set here, and Update plays loadedSound once
							// FadeOutSound reports completion.
							fadeOutLoop = true;
							fadeOutComplete = false;
							startNewLoop = true;
						}
			else
					{
						loopAudioSource.volume = 0;
						fadeIn = true;
						StartLoopSound(loop);
					}	
				
		}
		catch
		{
			Debug.Log("something is wrong with "+loadedSound.name);	
		}
	}

	//  Add engine sound to the main camera 
	public void AddEngineSound(string sound, bool loop = true)
	{
		try
		{
			
			
			loadedSound = LoadSoundByName(sound ,"Sounds");
			
			
			if (engineAudioSource == null)
					engineAudioSource = GameObject.Find ("Main Camera").AddComponent<AudioSource>();
			
			
			engineAudioSource.clip = (AudioClip)loadedSound;
			engineAudioSource.loop = loop;
			engineAudioSource.playOnAwake = true;
			engineAudioSource.Play ();
				
		}
		catch
		{
			Debug.Log("something is wrong with "+loadedSound.name);	
		}
	}

	/// <summary>
	/// Loads the clip before checking canStartSound, and does nothing while an effect fade-out is
	/// blocking new sounds.
	/// </summary>
	public void AddFxSound(string _sound, float maxVolume = 1 ,bool loop = false)
	{
		Debug.Log ("ADD FX SOUND "+ _sound);
		
		Object tempSound = LoadSoundByName(_sound ,"Sounds");
		
		try
		{
			if (canStartSound)
			{	
			
				if (fxAudioSource == null)
					fxAudioSource = GameObject.Find ("Main Camera").AddComponent<AudioSource>();
				
				if (!stopAllSounds)
					fxAudioSource.volume = maxVolume * managerFxVolume;
				
				// A one-shot plays alongside any other effect, while a looping effect replaces the
				// source's clip.
				if (loop == false)
					fxAudioSource.PlayOneShot((AudioClip)tempSound, fxAudioSource.volume);
				else
				{
					fxAudioSource.clip = (AudioClip)tempSound;
					fxAudioSource.loop = true;
					fxAudioSource.playOnAwake = true;
					fxAudioSource.Play ();
				}
					
				
			}
		}
		catch
		{
			Debug.Log("something is wrong with "+tempSound.name);	
		}
	}
	
	/// <summary>
	/// Needs loopAudioSource to exist and plays the shared loadedSound field.
	/// </summary>
	void StartLoopSound(bool loop = true)
	{
		Debug.Log ("START LOOP SOUND");
		
		loopAudioSource.clip = (AudioClip)loadedSound;
		loopAudioSource.loop = loop;
		loopAudioSource.playOnAwake = true;
		loopAudioSource.Play ();
	}
	
	
	/// <summary>
	/// Starts fade-outs only on sources that exist; Update does the fading, and new effects are
	/// blocked until one of them finishes.
	/// </summary>
	public void StopSoundsWithFade () {
		
		Debug.Log ("STOP SOUNDS WITH FADE");
		
		canStartSound = false;
		
		if (loopAudioSource != null)
			fadeOutLoop = true;
		
		if (fxAudioSource != null)
			fadeOutFx = true;
		
		if (engineAudioSource != null)
			fadeOutEngine = true;
		
	}
	
	/// <summary>
	/// With stopAllSounds set, Update stops resetting volumes and any fade-in ends; the engine
	/// source is not paused.
	/// </summary>
	public void MuteAllSounds()
	{
		Debug.Log("MUTE ALL SOUNDS");
		
		stopAllSounds = true;
		
		if (loopAudioSource)
		{
			loopAudioSource.volume = 0;
			if (loopAudioSource.isPlaying)
				loopAudioSource.Pause();
		}
		
		if (fxAudioSource)
		{
			fxAudioSource.volume = 0;
			if (fxAudioSource.isPlaying)
				fxAudioSource.Pause();
		}
	}
	
	/// <summary>
	/// Does not set stopAllSounds, so Update restores the volumes on the next frame; the loop clip
	/// is cleared only if it was playing.
	/// </summary>
	public void StopAllSounds () {
		Debug.Log ("STOP ALL SOUNDS");
		
		try
		{
			if (loopAudioSource)
			{
				loopAudioSource.volume = 0;
				if (loopAudioSource.isPlaying)
				{
					loopAudioSource.Stop();
					loopAudioSource.clip = null;
				}
			}
			if (fxAudioSource)
			{
				fxAudioSource.volume = 0;
				if (fxAudioSource.isPlaying)
					fxAudioSource.Stop();
			}
		}
		catch
		{
		}
	}
	
	/// <summary>
	/// Clears the clips of playing sources, then stops every AudioSource in the scene; only the
	/// effect fade flag is reset.
	/// </summary>
	public void DestroyAllSounds()
	{
		Debug.Log ("DESTROY ALL SOUNDS");
		
		if (loopAudioSource)
		{
			loopAudioSource.volume = 0;
			if (loopAudioSource.isPlaying)
				loopAudioSource.clip = null;
		}
		
		if (fxAudioSource)
		{	
			fxAudioSource.volume = 0;
			if (fxAudioSource.isPlaying)
				fxAudioSource.clip = null;
		}
		
		if (engineAudioSource)
		{	
			engineAudioSource.volume = 0;
			if (engineAudioSource.isPlaying)
				engineAudioSource.clip = null;
		}
		
		var sounds = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		     foreach (var snd in sounds) {
		         snd.Stop();
		     }
		
		fadeOutFx = false;
	}
	
	/// <summary>
	/// Acts only after MuteAllSounds, and Update brings the loop volume back on the next frame.
	/// </summary>
	public void ResumeAllSounds () {
		Debug.Log ("RESUME ALL SOUNDS");
		
		if (stopAllSounds){
			stopAllSounds = false;
			if (loopAudioSource)
				loopAudioSource.Play ();
			if (fxAudioSource)
			{
				fxAudioSource.volume = managerFxVolume;
				fxAudioSource.Play ();
			}
		}
	}
	
	/// <summary>
	/// Linear fade: at 60 fps with fadeTime 1, volume drops about 0.0167 per frame, so 0.3 reaches
	/// the 0.1 cut-off in about 12 frames.
	/// </summary>
	private void FadeOutSound(AudioSource targetAudioSource, float fadeTime)
	{
		Debug.Log ("FADE OUT SOUND");
		
		if (targetAudioSource != null)
		{
			// A source already at or below 0.1 is stopped on the first call.
			if (targetAudioSource.volume > 0.1)
	        {
	            targetAudioSource.volume -= Time.deltaTime / fadeTime;
	        }
	        else
	        {
				canStartSound = true;
				
	            targetAudioSource.volume = 0;
				fadeOutComplete = true;
				
				targetAudioSource.Stop();
				targetAudioSource.clip = null;
				
				// Any source that is neither the loop nor the effect source clears the engine
				// flag.
				if (targetAudioSource == loopAudioSource)
					fadeOutLoop = false;
	            else if (targetAudioSource == fxAudioSource)
					fadeOutFx = false;
				else
					fadeOutEngine = false;
				
	        }
		}
	}
	
	/// <summary>
	/// With fadeInTime 5 and a target of 0.3, the fade-in takes about 1.5 seconds and may overshoot
	/// by one frame's step; afterwards Update sets the volume to managerSoundVolume without the
	/// maxVolume factor.
	/// </summary>
	private void FadeInSound(AudioSource targetAudioSource, float fadeTime)
	{
		float targetVolume = 0;
		
		if (targetAudioSource == loopAudioSource)
			targetVolume = managerSoundVolume;
		else
			targetVolume = managerFxVolume;
		
		
		if (!stopAllSounds)
		{
		
			if (targetAudioSource.volume < maxVolume * targetVolume)
	        {
	            targetAudioSource.volume += Time.deltaTime / fadeTime;
	        }
	        else
	        {
	            fadeIn = false;
	        }
		}
		else
			fadeIn =false;
		
	}
	
	/// <summary>
	/// Stops immediately with no fade and leaves every flag as it is.
	/// </summary>
	public void stopFxSounds()
	{
		Debug.Log("STOP FX SOUNDS");
		
		if (fxAudioSource != null)
			fxAudioSource.Stop();
	}
	
	
	
}
