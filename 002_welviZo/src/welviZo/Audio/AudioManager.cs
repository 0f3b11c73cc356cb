using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using welviZo.AdditionalStaff;

namespace welviZo.Audio
{
    /// <summary>
    /// Singleton that routes sound effects through per-key SoundPools in AssetsManager.SoundEffects
    /// and gates them on the sound settings and on the _weHaveControl flag.
    /// </summary>
    public class AudioManager
    {
        private static AudioManager _instance;
        public string CurrentSongKey = string.Empty;
        public double DelayTolerance = 200;
        private SoundEffectInstance _loopingInstance;
        private bool _weHaveControl;
        public bool WeAlrealyAsked;

        public AudioManager()
        {
            DelayTolerance = 200;
        }

        public Dictionary<string, SoundEffectInstance> SoundInstances = new Dictionary<string, SoundEffectInstance>();

        public static AudioManager Instance
        {
            get { return _instance ?? (_instance = new AudioManager()); }
        }

        public Song CurrentSong { get; set; }

        public float Volume = 1f;

        /// <summary>
        /// If the MediaPlayer beings to play the song gradually increment the Volume until it's fully faded in.
        /// </summary>
        /// <param name="factor">Increment the volume by the factor.</param>
        public void FadeIn(float factor)
        {
            // Raises MediaPlayer volume by one step per call, so calling it every frame fades in.
            // It only acts once a song is set and control is held.
            if (_weHaveControl && CurrentSong != null && MediaPlayer.Volume < 1)
            {
                MediaPlayer.Volume += factor;
            }
        }

        /// <summary>
        /// If the MediaPlayer beings to stop the song gradually decrement the Volume until it's fully faded out.
        /// </summary>
        /// <param name="factor">Decrement the volume by the factor.</param>
        public void FadeOut(float factor)
        {
            // Stops lowering once the volume is at or below one step, so the volume never goes
            // below zero. It can end a little above zero.
            if (_weHaveControl && CurrentSong != null && MediaPlayer.Volume > factor)
            {
                MediaPlayer.Volume -= factor;
            }
        }

        private void InternalLoopingPlay()
        {
            _loopingInstance?.Stop();
        }

        public void StopFX(string key)
        {
            // Throws KeyNotFoundException for an unknown key, because this overload does not check
            // ContainsKey the way PlaySongFX does.
            foreach (SoundEffectInstance effectInstance in AssetsManager.SoundEffects[key].pool)
            {
                // Each instance is stopped only while the game holds the media player, and the
                // stop is immediate, not a tail-off.
                if (MediaPlayer.GameHasControl)
                    effectInstance.Stop(true);
            }
        }

        public void PlayFX(string key, float volume, float pitch, float pan, bool looped)
        {
            // CheckSound sets _weHaveControl to true, so the !_weHaveControl test below never
            // returns here. Only the settings and an empty key can skip playback.
            CheckSound();
            if (!Settings.Instance.SoundFxEnabled || string.IsNullOrEmpty(key) || !_weHaveControl)
                return;
            AssetsManager.SoundEffects[key].Play(volume, pan, pitch, looped);
        }

        /// <summary>
        /// Always marks control as held and the prompt as already asked. It checks nothing.
        /// </summary>
        public void CheckSound()
        {
            WeAlrealyAsked = true;
            _weHaveControl = true;
        }

        /// <summary>
        /// Starts the current song (the first loaded one unless CurrentSongKey names another),
        /// looping, when music is enabled and it isn't already playing.
        /// </summary>
        public void PlaySong()
        {
            if (!Settings.Instance.MusicIsEnabled || AssetsManager.Songs.Count == 0)
                return;
            if (string.IsNullOrEmpty(CurrentSongKey))
                CurrentSongKey = AssetsManager.Songs.Keys.First();
            CurrentSong = AssetsManager.Songs[CurrentSongKey];
            CheckSound();
            if (MediaPlayer.GameHasControl && MediaPlayer.State != MediaState.Playing)
            {
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Volume = Settings.Instance.MusicVolume * Volume;
                MediaPlayer.Play(CurrentSong);
            }
        }

        public void PlayFX(string key, float volume = 1f)
        {
            PlayFX(key, volume, 0f, 0f, false);
        }

        public void TryPlaySound(SoundEffectInstance instance)
        {
            // Unlike PlayFX, this does not call CheckSound first, so it stays silent until some
            // other call has set _weHaveControl.
            if (!_weHaveControl)
                return;

            // Needs both the effects and the music settings on. The half volume and forced looping
            // below suit a background loop.
            if (!Settings.Instance.SoundFxEnabled || !Settings.Instance.MusicIsEnabled)
                return;

            instance.Volume = 0.5f;
            if (!instance.IsLooped)
                instance.IsLooped = true;
            instance.Play();
        }

        public void PlaySongFX(string key, float volume, float pitch, float pan, bool looped)
        {
            CheckSound();
            if (!Settings.Instance.SoundFxEnabled || string.IsNullOrEmpty(key) || !_weHaveControl)
                return;

            // This guard makes an unknown key a silent no-op instead of a dictionary exception.
            if (!AssetsManager.SoundEffects.ContainsKey(key))
                return;

            AssetsManager.SoundEffects[key].Play(volume, pan, pitch, looped);
        }

        public void PlayFX(string key, float volume, float pitch, float pan, bool looped, bool askcontrol)
        {
            // This overload is gated on the music setting rather than the effects setting. Effects
            // play here only while the game holds the media player.
            if (Settings.Instance.MusicIsEnabled)
            {
                try
                {
                    if (!MediaPlayer.GameHasControl)
                    {
                        if (askcontrol && !WeAlrealyAsked)
                        {
                            WeAlrealyAsked = true;
                        }
                    }
                    else
                        PlayFX(key, volume, pitch, pan, looped);
                }
                catch
                {
                    _weHaveControl = false;
                    WeAlrealyAsked = true;
                }
            }
        }

        public void Stop()
        {
            if (CurrentSong != null)
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Stop();
        }
    }

    /// <summary>
    /// enables multiple playback of a sound.
    /// number of instances can be increased at run time. 
    /// </summary>
    public class SoundPool
    {
        public List<SoundEffectInstance> pool; // Pool of SoundEffectInstance

        /// <summary>
        /// Sound itself
        /// </summary>
        public SoundEffect sound;


        /// <param name="sound">sound to be pooled</param>
        public SoundPool(SoundEffect sound)
        {
            this.sound = sound;
            // Starts with one instance. More are added only when every existing one is busy, and
            // the pool never shrinks.
            pool = new List<SoundEffectInstance> {sound.CreateInstance()};
            // add first instance. 
        }

        /// <summary>
        /// Play the sound. (on the appropriate instance)
        /// </summary>
        public void Play(float Volume, float Pan, float Pitch, bool looped)
        {
            // search for available SoundEffectInstance in pool
            for (int i = 0; i < pool.Count; i++)
            {
                // Only Stopped instances are reused. Paused or playing ones count as busy, so the
                // pool grows one instance per overlapping play.
                if (pool[i].State == SoundState.Stopped)
                {
                    // sound found - exit
                    Play(pool[i], Volume, Pan, Pitch, looped);
                    return;
                }
            }

            //if the code reaches here no SoundEffectInstance is available
            // create another one & then play it.
            pool.Add(sound.CreateInstance());
            Play(pool[pool.Count - 1], Volume, Pan, Pitch, looped);
        }

        /// <summary>
        /// Create multiple instance at once.
        /// </summary>
        public void CreateInstance(int numberOfInstance)
        {
            for (int i = 0; i < numberOfInstance; i++)
            {
                pool.Add(sound.CreateInstance());
            }
        }


        private void Play(SoundEffectInstance instance, float Volume, float Pan, float Pitch, bool looped)
        {
            // asigns parameters.
            instance.Volume = Volume;
            instance.Pan = Pan;
            instance.Pitch = Pitch;
            // IsLooped is written only when it differs, which avoids touching it on a reused
            // instance where it already matches.
            if (instance.IsLooped != looped)
            {
                instance.IsLooped = looped;
            }
            instance.Play();
        }
    }
}
