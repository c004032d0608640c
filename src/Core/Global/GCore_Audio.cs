/*
 * Plays background music and short UI and battle sounds from clips set on the component found on
 * "/UI Root". PlayBg only records the wanted track; each frame, Update fades the current one out
 * at one unit per second, swaps the looping source to the new clip and fades it back in. PlayFx
 * reuses an idle AudioSource from a pool under the AudioMain child and adds one when all are busy.
 * Both volume settings live in PlayerPrefs and are squared before reaching a source.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Core.Global
{
    public class GCore_Audio : MonoBehaviour
    {
        [Header("Фоновая музыка")]
        public AudioClip bgMain;
        public AudioClip bgBattle;

        [Header("UI")]
        public AudioClip fxClick;
        public AudioClip fxRewardWin;
        public AudioClip fxRewardLose;
        public AudioClip fxRewardAdd;
        public AudioClip fxGold;
        public AudioClip fxError;
        public AudioClip fxCheckBox;
        public AudioClip fxWooh;

        [Header("Боевые эффекты")]
        public AudioClip battleSkill;
        public AudioClip battleAttack;
        public AudioClip battleExplodeCard;
        public AudioClip battleExplodePlayer;
        public AudioClip battleFinishTurn;
        public AudioClip battleNewCard;
        public AudioClip battleCardField;
        public AudioClip battleCardReturn;
        public AudioClip battleCardDelete;
        public AudioClip battleCardStartDrag;

        [Header("Умения")]
        public AudioClip battleSkillBuff;
        public AudioClip battleSkillDebuff;
        public AudioClip battleSkillFire;
        public AudioClip battleSkillThinder;
        public AudioClip battleSkillHeal;

        [Header("Эффекты карт")]
        public AudioClip cardUpgrade;
        public AudioClip cardUpgradeBlink;
        public AudioClip cardDistort;

        private static GCore_Audio instValue;
        public static GCore_Audio inst
        {
            get
            {
                if (instValue == null)
                {
                    // Found by the absolute path of a root object named "UI Root" and cached, so
                    // that object must carry this component.
                    instValue = GameObject.Find("/UI Root").GetComponent<GCore_Audio>();
                }
                return instValue;
            }
        }

        private static GameObject objAudioMainValue = null;
        public static GameObject objAudioMain
        {
            get
            {
                if (objAudioMainValue == null)
                {
                    // Created on first use; it holds the music source, and every pooled effect
                    // source becomes its child.
                    objAudioMainValue = NGUITools.AddChild(inst.gameObject);
                    objAudioMainValue.name = "AudioMain";
                }
                return objAudioMainValue;
            }
        }

        private static AudioSource sndAudioMainValue = null;
        public static AudioSource sndAudioMain
        {
            get
            {
                if (sndAudioMainValue == null)
                {
                    sndAudioMainValue = NGUITools.AddMissingComponent<AudioSource>(objAudioMain);
                    sndAudioMainValue.loop = true;
                }
                return sndAudioMainValue;
            }
        }


        // EFFECTS
        private static float pitch = 0.96f;
        private static List<AudioSource> listEffects = new List<AudioSource>();
        private static int lastPos = 0;
        private static AudioSource sndEffectFree
        {
            get
            {
                
                // Returns the first pooled source not playing, so the pool grows only when every
                // source is busy.
                if (listEffects.Count != 0)
                {
                    foreach (AudioSource snd in listEffects)
                    {
                        if (!snd.isPlaying)
                        {
                            return snd;
                        }
                    }
                }
                lastPos = 0;
                GameObject AudioObjectTmp = NGUITools.AddChild(objAudioMain);
                AudioSource newSnd = AudioObjectTmp.AddComponent<AudioSource>();
                newSnd.loop = false;
                // New sources take the squared effect volume, e.g. 0.8 gives 0.64, the same curve
                // the setter applies to the pool.
                newSnd.volume = Mathf.Pow(volumeEffects, 2);
                listEffects.Add(newSnd);
                return newSnd;
            }
        }
        public static void PlayFx(AudioClip c)
        {
            AudioSource snd = sndEffectFree;
            snd.clip = c;
            // With pitch 0.96 this is 0.96 + r × 0.08 for r in [0,1], so each play lands between
            // 0.96 and 1.04.
            snd.pitch = pitch + Random.value * (2 - pitch * 2);
            snd.Play();
        }
        private static float volumeEffectsValue = -1;
        public static float volumeEffects
        {
            get
            {
                // -1 marks a value not yet read, so PlayerPrefs is consulted once, with 0.8 as the
                // default.
                if (volumeEffectsValue == -1)
                {
                    volumeEffectsValue = PlayerPrefs.GetFloat("GCore_Audio_volumeEffects", 0.8f);
                }
                return volumeEffectsValue;
            }
            set
            {
                volumeEffectsValue = value;
                foreach(AudioSource snd in listEffects)
                {
                    snd.volume = Mathf.Pow(volumeEffectsValue, 2);
                }             
                PlayerPrefs.SetFloat("GCore_Audio_volumeEffects", volumeEffectsValue);
            }
        }

        // BG MUSIC
        public class Sound
        {
            public AudioClip clip;
            public float volume = 1;
        }
        public static void PlayBg(AudioClip c, float v = 1)
        {
            // Only a request for the clip already playing is dropped; the last request made before
            // a fade-out ends is the one that plays.
            if ((currentBg == null)||(currentBg.clip != c))
            {
                newBg = new Sound() { clip = c, volume = v };
            }
        }
        private static float volumeBgValue = -1;
        public static float volumeBg
        {
            get
            {
                if (volumeBgValue == -1)
                {
                    volumeBgValue = PlayerPrefs.GetFloat("GCore_Audio_volumeBg", 0.8f);
                }
                return volumeBgValue;
            }
            set
            {
                // Nothing is pushed to the source here; Update recomputes the music volume every
                // frame and picks up the change.
                volumeBgValue = value;
                PlayerPrefs.SetFloat("GCore_Audio_volumeBg", volumeBgValue);               
            }
        }


        void Update()
        {
            if (currentBg == null)
            {
                // With nothing playing, a queued track starts at once at fade 0 and then rises to
                // full over about a second in the branch below.
                volumeBgChanging = 0;
                if (newBg != null)
                {
                    currentBg = newBg;
                    sndAudioMain.clip = currentBg.clip;
                    sndAudioMain.Play();
                    volumeBgSound = currentBg.volume;
                }
            }
            else
            {
                if ((newBg != null) && (currentBg != newBg))
                {
                    // From full level the fade-out takes about one second before the clip is
                    // swapped.
                    volumeBgChanging -= 1f * Time.deltaTime;
                    if (volumeBgChanging <= 0)
                    {
                        volumeBgChanging = 0;
                        currentBg = newBg;
                        sndAudioMain.clip = currentBg.clip;
                        sndAudioMain.Play();
                        volumeBgSound = currentBg.volume;
                    }
                }
                else
                {
                    if (volumeBgChanging < 1)
                    {
                        volumeBgChanging += 1f * Time.deltaTime;
                        if (volumeBgChanging > 1)
                        {
                            volumeBgChanging = 1;
                        }
                    }
                }                
            }
            // E.g. clip volume 1, fade 0.5 and setting 0.8 give 0.4, so the source gets 0.16; the
            // initial -1 forces the first write.
            newVolume = volumeBgSound * volumeBgChanging * volumeBg;
            if (newVolume != currentVolume)
            {
                currentVolume = newVolume;
                sndAudioMain.volume = Mathf.Pow(currentVolume,2);
            }
        }

        private float volumeBgChanging = 0;
        private float volumeBgSound = 1;
        private float currentVolume = -1;
        private float newVolume = -1;

        private static Sound currentBg = null;
        private static Sound newBg = null;
        public static bool isAwaked = false;
        void Awake()
        {
            // Adds an AudioListener if missing, sets the flag Test_Audio waits on, and queues the
            // main theme so it starts on the first Update.
            NGUITools.AddMissingComponent<AudioListener>(gameObject);
            isAwaked = true;
            PlayBg(inst.bgMain, 1);
        }
    }
}
