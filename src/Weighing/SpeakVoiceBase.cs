/*
 * Speaks text through a SAPI SpVoice object that is loaded by reflection from the interop assembly
 * named in a SpeechVoiceModel, so the caller can choose the 32- or 64-bit copy at run time. The
 * constructor resolves the voice type, its Speak overload, the asynchronous speak flag and the
 * Rate and Volume properties once, and keeps them in fields. Each later call checks that the
 * members it needs were found, and does nothing if they were not. Failures while loading or
 * speaking are logged at trace level and are never thrown.
 */
using NLog;
using System;
using System.Reflection;

namespace Weighing
{
    public class SpeakVoiceBase
    {
        private object voice;
        private object speakFlags;
        private MethodInfo speakMethod;
        private PropertyInfo rateProperty;
        private PropertyInfo volumeProperty;
        /// <summary>
        /// The getters report these held values even when no voice loaded. They reach the voice
        /// only when set; until then the voice keeps its own settings.
        /// </summary>
        private int rate = 5;
        private int volume = 100;

        public SpeakVoiceBase(SpeechVoiceModel speechVoiceModel)
        {
            Logger logger = LogManager.GetLogger("SpeakVoiceCLSID");
            try
            {
                string assemblyName = speechVoiceModel.AssemblyName;
                string className = speechVoiceModel.ClassName;
                string typeName = speechVoiceModel.SpeechVoiceSpeakFlags;
                Assembly assembly = Assembly.LoadFrom(assemblyName);
                Type type = assembly.GetType(className);
                Type type2 = assembly.GetType(typeName);
                FieldInfo field = type2.GetField("SVSFlagsAsync");
                // The enum member is a static field, so the target argument is ignored. The value
                // is boxed back as the enum type so that Invoke accepts it as the flags argument.
                this.speakFlags = Enum.ToObject(type2, field.GetValue(type2));
                this.voice = Activator.CreateInstance(type);
                // Picks the Speak overload that takes a string and the flags enum, which matches
                // the argument array built in Speak.
                this.speakMethod = type.GetMethod("Speak", new Type[] { typeof(string), type2 });
                this.rateProperty = type.GetProperty("Rate");
                this.volumeProperty = type.GetProperty("Volume");
                if (Environment.Is64BitProcess)
                {
                    logger.Trace("-------构造SpVoice64-----------");
                }
                else
                {
                    logger.Trace("-------构造SpVoice32-----------");
                }
            }
            catch (Exception exception)
            {
                logger.Trace("构造SpVoice失败！  原因：" + exception.Message);
            }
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
                if ((this.rateProperty != null) && (this.voice != null))
                {
                    this.rateProperty.SetValue(this.voice, this.rate);
                }
            }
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
                if ((this.volumeProperty != null) && (this.voice != null))
                {
                    this.volumeProperty.SetValue(this.voice, this.volume);
                }
            }
        }

        [Aop]
        public void Speak(string str)
        {
            Logger logger = LogManager.GetLogger("SpeakVoiceCLSID");
            try
            {
                // If construction failed, one of these stays null and the call is skipped without
                // any log. With the async flag, Invoke returns before the speech has finished.
                if (((this.speakMethod != null) && (this.voice != null)) && (this.speakFlags != null))
                {
                    object[] parameters = new object[] { str, this.speakFlags };
                    this.speakMethod.Invoke(this.voice, parameters);
                }
            }
            catch (Exception exception)
            {
                logger.Trace("播报方法调用异常  原因:" + exception);
            }
        }
    }
}
