/*
 * Plays sound effects chosen by SoundEnum, loading each clip from Resources on first use and
 * caching it in a static array. The instance getter creates a GameObject carrying this component
 * when none exists yet, and Awake keeps that object across scene loads. PlaySound returns early
 * when GameSave reports sound off, then resolves the clip and plays it through NGUITools, logging
 * an error when no clip is found.
 */
using UnityEngine;

//播放音乐
public class SoundControl : MonoBehaviour
{
    private static SoundControl _instance = null;

    public static SoundControl instance 
    {
        get
        {
            // AddComponent runs Awake straight away, which also assigns _instance and applies
            // DontDestroyOnLoad.
            if (_instance == null)
                _instance = (new GameObject("SoundControl")).AddComponent<SoundControl>();
            return _instance;
        } 
    }
     void Awake()
    {
        // Whichever component wakes last becomes the instance.
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Static clip cache indexed by SoundEnum value, shared across instances, with one slot for
    /// each sound before Length.
    /// </summary>
    private static AudioClip[] _AudioClips = new AudioClip[(int)SoundEnum.Length];

    public void PlaySound(SoundEnum _audio)
    {
		Debug.Log ("Sound");

        if (GameSave.instance.sound == false)
        {
            return;
        }

        Debug.Log("PlayerSound:" + _audio);
        AudioClip clip = UpdateAudioClip(_audio);

        if (clip)
        {
            NGUITools.PlaySound(clip);

        }
        else
        {
            Debug.LogError("audio = null" + _audio);
        }
    }
    AudioClip UpdateAudioClip(SoundEnum _audio)
    {
        // Length is a count sentinel, not a sound, and would index past the cache.
        if (_audio == SoundEnum.Length)
        {
            return null;
        }

        // A failed load stores null, so the slot stays empty and loading is retried on every later
        // call for that sound.
        if (_AudioClips[(int)_audio] == null)
        {
            AudioClip _audioClip = null;
            switch (_audio)
            {
                case SoundEnum.Button:
                    _audioClip = getAudioClip("Audio/Sound/Button");
                    break;
                case SoundEnum.CountDown:
                    _audioClip = getAudioClip("Audio/Sound/CountDown");
                    break;
                case SoundEnum.Engine:
                    _audioClip = getAudioClip("Audio/Sound/CarEngine");
                    break;
                case SoundEnum.GameOver:
                    _audioClip = getAudioClip("Audio/Sound/GameFail");
                    break;
                case SoundEnum.LevelUp:
                    _audioClip = getAudioClip("Audio/Sound/LevelUp");
                    break;
                case SoundEnum.LevelUp_Num:
                    _audioClip = getAudioClip("Audio/Sound/LevelUp_Time");
                    break;
                case SoundEnum.LevelUp_Star:
                    _audioClip = getAudioClip("Audio/Sound/LevelUp_Star");
                    break;
                case SoundEnum.PopUp:
                    _audioClip = getAudioClip("Audio/Sound/PopUp");
                    break;
                case SoundEnum.Teach:
                    _audioClip = getAudioClip("Audio/Sound/Teach");
                    break;
                case SoundEnum.Crash:
                    _audioClip = getAudioClip("Audio/Sound/Crash");
                    break;
                case SoundEnum.Relive:
                    _audioClip = getAudioClip("Audio/Sound/AddTime");
                    break;
                case SoundEnum.TeachOut:
                    _audioClip = getAudioClip("Audio/Sound/TeachOut");
                    break;
                // Enum values without a path here end with a null clip.
                default:
                    Debug.Log("！！！！！！！！！！！！！！没有枚举" + _audio + "的音效");
                    break;
            }
            _AudioClips[(int)_audio] = _audioClip;
        }
        return _AudioClips[(int)_audio];
    }

    AudioClip getAudioClip(string path)
    {
        // The path is relative to a Resources folder and has no extension; the cast yields null if
        // the asset is missing or is not an AudioClip.
        AudioClip _res = Resources.Load(path) as AudioClip;
        if (_res == null)
        {
            Debug.LogError("！！！！！！！！！！！！！！音效位置：" + path + "错误");
        }
        return _res;
    }
}
