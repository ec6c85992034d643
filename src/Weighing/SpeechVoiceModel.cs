/*
 * Carries the three strings that SpeakVoiceBase needs to load speech by reflection: the path of
 * the interop assembly, the full name of the voice class and the full name of the speak-flags
 * enum. Nothing here checks the values. A wrong value only surfaces as a logged failure when
 * SpeakVoiceBase is constructed.
 */
namespace Weighing
{
    public class SpeechVoiceModel
    {
        private string assemblyName;
        private string className;
        private string speechVoiceSpeakFlags;

        public string AssemblyName
        {
            get
            {
                return this.assemblyName;
            }
            set
            {
                this.assemblyName = value;
            }
        }

        public string ClassName
        {
            get
            {
                return this.className;
            }
            set
            {
                this.className = value;
            }
        }

        public string SpeechVoiceSpeakFlags
        {
            get
            {
                return this.speechVoiceSpeakFlags;
            }
            set
            {
                this.speechVoiceSpeakFlags = value;
            }
        }
    }
}
