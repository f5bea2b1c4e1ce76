using UnityEngine;

/// <summary>
/// All state is static, so every instance shares one AudioSource and one set of button flags, and
/// the static methods need some instance to have run Awake first.
/// </summary>
public class RecordAndPlaySounds : MonoBehaviour
{
    //audio object that will be used to store the desired audio clip to be played
    private static AudioClip clipToPlay;
    //audio object that will be used to store the user recorded audio clip
    private static AudioClip recordedClip;
    private static AudioSource thisAudio;
    /// <summary>
    /// The button flags are re-derived in Update only while this is true. Recording and playing set
    /// it, and both stop methods clear it.
    /// </summary>
    private static bool isUpdateEnabled;
    /*Setup this class as a singleton*/
    static RecordAndPlaySounds _instance = null;
    protected RecordAndPlaySounds() { }
    public static RecordAndPlaySounds Instance
    {
        get
        {
            if (_instance == null)
            {
                return new RecordAndPlaySounds();
            }
            return _instance;
        }
    }
    //Public accessor to check if the play button is enabled
    public static bool isPlayEnabled
    {
        get;
        set;
    }
    public static bool isRecordEnabled
    {
        get;
        set;
    }
    public static AudioClip ClipToPlay
    {
        set
        {
            clipToPlay = value;
        }
    }

    // Use this for initialization
    void Awake()
    {
        _instance = this;
        //Initially enable the record button
        isRecordEnabled = true;
        //Get and store the audio component of this object
        thisAudio = GetComponent<AudioSource>();
    }

    // Use this for initialization
    void Start()
    {

    }
    //Called every frame
    void Update()
    {
        //Update for various conditions of the game goes through this function as updates need to be continously carried out and hence all update related snippets of code have been grouped into this function body
        if (isUpdateEnabled && (!thisAudio.isPlaying && !Microphone.IsRecording("Built-in Microphone")))
        {
            //If there is no audio playing and no recording - enable the play button when there is a recorded track waiting to be played
            if (recordedClip != null)
            {
                // Play is offered only once a recording exists.
                isPlayEnabled = true;
                isRecordEnabled = true;
            }
            else
            {
                isPlayEnabled = false;
                isRecordEnabled = true;
            }
            

        }
    }
    //main funvtion that will play the desired audio clip - Metronome/ Yes sound/ No sound/ Etc
    public static void PlayClip()
    {
        // This replaces the source's clip, so a recording being played back is cut off.
        thisAudio.clip = clipToPlay;
        thisAudio.Play();
    }

    /// <summary>
    /// With looping off, recording ends by itself after 5 s: 5 × 44100 = 220500 samples per
    /// channel. Update then sees the microphone idle and re-enables the buttons.
    /// </summary>
    public static void StartRecording()
    {
        //On first recording - will prompt user to allow microphone access
        if (!Application.HasUserAuthorization(UserAuthorization.Microphone))
        {
            // The request returns before the user answers, and recording starts below without
            // waiting for it.
            Application.RequestUserAuthorization(UserAuthorization.Microphone);
        }
        //stop all playing audio
        thisAudio.Stop();
        //Start recording the audio
        recordedClip = Microphone.Start("Built-in Microphone", false, 5, 44100);
        //Disable record button till the recording is complete
        isRecordEnabled = false;
        //Enable update functions
        isUpdateEnabled = true;
    }

    //Function to stop the live recording
    public static void StopRecording()
    {
        //end the recording session
        Microphone.End("Built-in Microphone");
        //Disable updates
        isUpdateEnabled = false;
        //Enable play button once recording is stopped
        isPlayEnabled = true;
        isRecordEnabled = true;
       


    }
    //Function to play the previously recorded song
    public static void PlayRecorded()
    {
        //Stop any ongoing recordig
        Microphone.End("Built-in Microphone");
        thisAudio.clip = recordedClip;
        //enable updates
        isUpdateEnabled = true;
        //Enable record button once playback starts
        isRecordEnabled = true;
        thisAudio.Play();
    }

    //Function to stop the song that is currently being played -- if needed
    public static void StopPlaying()
    {
        //Stop playing the audio
        thisAudio.Stop();
        //Disable updates
        isUpdateEnabled = false;
        //Enable play button once song play is stopped
        isPlayEnabled = true;
        isRecordEnabled = true;
        
    }
}
