/*
 * Plays game audio on up to four AudioSources added to this object: looping music, two one-shot
 * effect channels and voice. Each play method creates its channel's source on first use or else
 * stops and clears it, then LoadSound asks RgAsset for the clip and plays it when the load ends.
 * Volumes are integer levels scaled by 0.2 and re-read from PlayerPrefs whenever a clip finishes
 * loading.
 */
namespace com.rg.VeldeTor
{
    using UnityEngine;
    using System;
    using System.Collections;
    using System.Collections.Generic;



    public class Sound : MonoBehaviour
    {
        /// <summary>
        /// Cached in Awake; every AudioSource is added to mGo, so the play and volume methods need
        /// Awake to have run.
        /// </summary>
        private Transform mTf;
        private GameObject mGo;
        /// <summary>
        /// Created by the first PlaySound and destroyed when PlaySound gets an empty path.
        /// </summary>
        private AudioSource mSingleAudioSource = null;//背景音乐
        private AudioSource mOneShotAudioSource = null;//一次性
        private AudioSource mSpecialShotAudioSource = null;//一次性
        
        private AudioSource mPeiYinAudioSource = null;//配音
          
        /// <summary>
        /// Levels map to AudioSource volume as level × 0.2, so 5 is full volume and 2 is 0.4.
        /// </summary>
        private int BgmVolume;//背景音乐
        private int OnshotVolume;//一次性
        private int OnshotSpecialVolume;//特殊的一次性音效
        private int PeiYinVolume;//配音
          
             
        private enum SoundType 
        {
            Bgm  = 0,
             OneShot = 1,
             OneShotSpecial = 2,
             PeiYin = 3
         }
      
        //sigleton reference to game unit instance
        public static Sound instance = null;

        #region 初始化
        /// <summary>
        /// Adds a new Sound to the given object on every call and returns it; a copy added while
        /// instance is already set destroys itself in Awake.
        /// </summary>
        public static Sound Init (VeldeTor _veldeTor)
        {
            var rt = _veldeTor.go.AddComponent <Sound>();


            var comptAdu = rt.gameObject.GetComponent <AudioListener>() as AudioListener;
             comptAdu = null;
                    if (comptAdu)
                    {
                         comptAdu = rt.gameObject.AddComponent <AudioListener>();
                    }


            return rt;
         }

        /// <summary>
        /// Needs the voice source to exist, which PlaySoundPeiYin, SetPeiYinVolume or
        /// AddPeiYinSource ensure; before that the getter throws.
        /// </summary>
        public bool isPeiYinPlaying
        {     
            get { return mPeiYinAudioSource.isPlaying; }
        }

        /// <summary>
        /// Without a music source the level is only stored; BG_MUSIC_KEY3 from PlayerPrefs replaces
        /// it when the next music clip finishes loading.
        /// </summary>
        public void SetBgmVolume (int volume)
        {
            BgmVolume = volume;
            if (mSingleAudioSource != null)
            {
                mSingleAudioSource.volume = BgmVolume * 0.2f;
            }
        }
   
        /// <summary>
        /// One level drives both effect channels. Like the voice, the sources are added first, so
        /// the level can be set before any effect has played.
        /// </summary>
        public void SetSoundEffectVolume (int volume)
        {
            if (mOneShotAudioSource == null)
            {
                mOneShotAudioSource = mGo.AddComponent<AudioSource>();
            }
            if (mSpecialShotAudioSource == null)
            {
                mSpecialShotAudioSource = mGo.AddComponent<AudioSource>();
            }
            // Both channels take this level, but the next effect to load reloads it from
            // SOUND_EFFECT_KEY3.
            OnshotVolume = volume;
            mOneShotAudioSource.volume = OnshotVolume * 0.2f;

            OnshotSpecialVolume = volume;
            mSpecialShotAudioSource.volume = OnshotSpecialVolume * 0.2f;
        }
      
        /// <summary>
        /// The next voice clip to load replaces this level with SOUND_VOLUME_KEY3.
        /// </summary>
        public void SetPeiYinVolume (int volume)
        {
            AddPeiYinSource ();
            PeiYinVolume = volume;
            mPeiYinAudioSource.volume = PeiYinVolume * 0.2f;
        }

        /// <summary>
        /// A null or empty path stops the music by destroying its source; the next call creates a
        /// fresh one.
        /// </summary>
        public void PlaySound (string _soundPath)
        {
            if (string.IsNullOrEmpty (_soundPath))
            {
                Destroy (mSingleAudioSource);
                mSingleAudioSource = null;
                return;
            }
                 
            if (mSingleAudioSource == null)
            {
                mSingleAudioSource = mGo.AddComponent<AudioSource>();
            }
            else
            {
                mSingleAudioSource.Stop ();
                mSingleAudioSource.clip = null;
            }

            LoadSound (_soundPath, mSingleAudioSource, SoundType.Bgm);
         }


        public void PlaySoundOneShot (string _soundPath)
        {
            if (mOneShotAudioSource == null)
            {
                mOneShotAudioSource = mGo.AddComponent<AudioSource>();
            }
            else
            {
                // Stop also cuts an effect still sounding on this channel, so a new effect
                // interrupts the previous one here; the special channel has its own source and is
                // not cut.
                mOneShotAudioSource.Stop ();
                mOneShotAudioSource.clip = null;
            }
            
            LoadSound (_soundPath, mOneShotAudioSource, SoundType.OneShot);
        }

        public void PlaySoundOneShotSpecial (string _soundPath)
        {
            if (mSpecialShotAudioSource == null)
            {
                mSpecialShotAudioSource = mGo.AddComponent<AudioSource>();
            }
            else
            {
                mSpecialShotAudioSource.Stop ();
                mSpecialShotAudioSource.clip = null;
            }
            
            LoadSound (_soundPath, mSpecialShotAudioSource, SoundType.OneShotSpecial);
        }

        public void PlaySoundPeiYin (string _soundPath)
        {
            if (mPeiYinAudioSource == null)
            {
                mPeiYinAudioSource = mGo.AddComponent<AudioSource>();
            }
            else
            {
                mPeiYinAudioSource.Stop ();
                mPeiYinAudioSource.clip = null;
            }
            
            LoadSound (_soundPath, mPeiYinAudioSource, SoundType.PeiYin);
        }

        //只添加声音源
        public void AddPeiYinSource()
        {
            if (mPeiYinAudioSource == null)
            {
                mPeiYinAudioSource = mGo.AddComponent<AudioSource>();
            }
        }

        /// <summary>
        /// Loading is asynchronous: the End listener plays the clip, and BeginLoad runs only after
        /// it is registered; overlapping loads on one channel each apply their clip when they end.
        /// </summary>
        void LoadSound (string _soundPath, AudioSource audioSource, SoundType soundType)
        {
             var tRef = RgAsset.instance.GetRef (_soundPath, typeof (AudioClip), String.Empty);

            tRef.RegisterListener (RgAsset.ListenerType.End, delegate() 
            {
                // If this channel's source is absent, there is nothing to play on.
                if (audioSource == null)
                {
                    // A destroyed source also compares equal to null in Unity, so music whose
                    // source PlaySound removed meanwhile is dropped.
                    return;
                }
                   
                var tAudioClip = tRef.GetAsset ();

                if (tAudioClip == null)
                {
                    return;
                }

                // GetInt returns 0 for a missing key; while IS_FIRST_SET3 has no value, a 0 level
                // counts as unsaved and the defaults apply: music 2 (0.4), effects 1 (0.2), voice
                // 4 (0.8). Once it has a value, 0 means silent.
                string sound = PlayerPrefs.GetString("IS_FIRST_SET3");

                var mAudioClip = (AudioClip)tAudioClip;
                switch (soundType)
                {
                    case SoundType.Bgm:
                        BgmVolume = PlayerPrefs.GetInt("BG_MUSIC_KEY3");
                        if (string.IsNullOrEmpty(sound) && BgmVolume ==0)
                        {
                            BgmVolume = 2;
                        }
                        audioSource.clip = mAudioClip;
                        audioSource.loop = true;
                        audioSource.volume = BgmVolume * 0.2f;
                        audioSource.Play ();
                    break;
                    case SoundType.OneShot:
                    case SoundType.OneShotSpecial:
                        OnshotVolume = PlayerPrefs.GetInt("SOUND_EFFECT_KEY3");
                        if (string.IsNullOrEmpty(sound) && OnshotVolume ==0)
                        {
                            OnshotVolume = 1;
                        }
                        audioSource.volume = OnshotVolume * 0.2f;
                        // PlayOneShot leaves the source's clip unset and scales the sound by the
                        // source volume.
                        audioSource.PlayOneShot (mAudioClip);
                    break;
                    case SoundType.PeiYin:
                        PeiYinVolume = PlayerPrefs.GetInt("SOUND_VOLUME_KEY3");
                        if (string.IsNullOrEmpty(sound) && PeiYinVolume ==0)
                        {
                            PeiYinVolume = 4;
                        }
                        audioSource.volume = PeiYinVolume * 0.2f;
                        audioSource.PlayOneShot (mAudioClip);
                    break;
                    default:

                    break;
                }
    
                //  不自动释放Rg域，但是一定要自动释放system域
                tRef.autoRgDispose = false;
                tRef.autoSysDispose = true;

                tRef.Release();                
            
            });

            tRef.BeginLoad ();

        }
        #endregion

        public void PlaySoundStop()
        {
            if (mSingleAudioSource != null)
            {
                 mSingleAudioSource.Stop();
                mSingleAudioSource.clip = null;
            }
        }

	/// <summary>
	/// Fades the current music out over time seconds, then starts path; the new clip's volume comes
	/// from PlayerPrefs, not from the faded level.
	/// </summary>
	public IEnumerator PlaySoundByFadeOut(float time,string path)
	{
		yield return new _WaitTask (SoundFadeOut (time));
		PlaySound (path);
	}

        //自然衰减, 时间越短衰减越快
        IEnumerator SoundFadeOut(float time)
        {
            if (mSingleAudioSource == null)
                yield break;
            float tempTime = time;
            float maxVolume = mSingleAudioSource.volume;
            while (tempTime > 0)
            {
                tempTime -= Time.deltaTime;
                // Step per frame is maxVolume × deltaTime / time: 0.8 over 2 s with 0.02 s frames
                // gives 100 steps of 0.008; because frame times vary, the line after the loop sets
                // exactly 0.
                var frame = time / Time.deltaTime;
                var speed = maxVolume / frame;
                mSingleAudioSource.volume -= speed;
                yield return null;
            }
			mSingleAudioSource.volume = 0;
        }

        //生命周期回调
        void Awake ()
        {
            // Only the first Sound becomes instance; later ones remove themselves, and nothing
            // here clears instance.
            if (instance != null)
            {//已经存在一个    
                Destroy (this);
                return;
            }
            //同步初始化
            instance = this;
            mTf    = transform;
            mGo    = gameObject;
        }

        void Start ()
        {

        }
    }
}
