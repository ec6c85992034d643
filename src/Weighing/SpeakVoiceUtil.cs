/*
 * Speaks text by loading the 64-bit SpeechLib interop assembly and creating a new SpVoice for each
 * call. Only Speak(string) reaches a voice. The callback overload, the description methods, Rate,
 * Volume and the playback-control members return fixed values or just store numbers, without
 * touching any voice.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Weighing
{
    public class SpeakVoiceUtil
    {
        private int rate;
        private int volume;
        /// <summary>
        /// The field initializer runs during construction, so a missing assembly file makes
        /// creating this class throw.
        /// </summary>
        private Assembly speechAssembly = Assembly.LoadFrom("WeighingComm\\SpVoice\\x64\\Interop.SpeechLib.dll");

        public SpeakVoiceUtil()
        {
        }

        /// <summary>
        /// Returns false in every case, even after speech has started. Errors from reflection or
        /// from the voice propagate to the caller.
        /// </summary>
        public bool Speak(string str)
        {
            string className = string.Empty;
            if (null != this.speechAssembly)
            {
                className = "SpeechLib.SpVoiceClass";
                try
                {
                    Type type = this.speechAssembly.GetType(className);
                    Type flagsType = this.speechAssembly.GetType("SpeechLib.SpeechVoiceSpeakFlags");
                    FieldInfo field = flagsType.GetField("SVSFlagsAsync");
                    object asyncFlag = Enum.ToObject(flagsType, field.GetValue(flagsType));
                    // A new voice object is made on each call, so the Rate and Volume stored on
                    // this class are never applied to it.
                    object spVoice = Activator.CreateInstance(type);
                    MethodInfo speakMethod = type.GetMethod("Speak", new Type[] { typeof(string), flagsType });
                    object[] parameters = new object[] { str, asyncFlag };
                    speakMethod.Invoke(spVoice, parameters);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
            return false;
        }

        public bool Speak(string str, CallBack CallBack)
        {
            return false;
        }

        public List<string> getDescription()
        {
            return new List<string>();
        }

        public bool setDescription(string name)
        {
            return false;
        }

        public int Rate
        {
            get
            {
                return this.rate;
            }
            set
            {
                this.rate = value;
            }
        }

        public void setRate(int n)
        {
        }

        public int Volume
        {
            get
            {
                return this.volume;
            }
            set
            {
                this.volume = value;
            }
        }

        public void setVolume(int n)
        {
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Stop()
        {
        }

        public delegate void CallBack(bool b, int InputWordPosition, int InputWordLength);
    }
}
