namespace Weighing
{
    /// <summary>A text-to-speech voice (SpeakVoice32/SpeakVoice64).</summary>
    public interface ISpeakVoice
    {
        int Rate { get; set; }

        int Volume { get; set; }

        void Speak(string str);
    }
}
