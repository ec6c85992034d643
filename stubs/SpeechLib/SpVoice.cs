// Stand-in for the SAPI COM library SpeechLib (no COM here): the voice keeps its settings and
// the text it was asked to speak; no sound is made.
namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags { SVSFDefault = 0, SVSFlagsAsync = 1, SVSFPurgeBeforeSpeak = 2 }

    public class SpVoice
    {
        public int Rate { get; set; }
        public int Volume { get; set; } = 100;
        public string LastText { get; private set; }

        public int Speak(string text, SpeechVoiceSpeakFlags flags)
        {
            LastText = text;
            return 0;
        }
    }
}
