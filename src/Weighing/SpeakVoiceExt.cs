/*
 * Wraps an ISpeakVoice and forwards Speak, Rate and Volume to it; the default is SpeakVoice32. The
 * Speech property can swap in another implementation such as SpeakVoice64. If Speech is set to
 * null, every forwarded call throws.
 */
namespace Weighing
{
    using NLog;

    public class SpeakVoiceExt
    {
        private ISpeakVoice speech;

        public SpeakVoiceExt()
        {
            this.Speech = new SpeakVoice32();
        }

        public int Rate
        {
            get
            {
                return this.Speech.Rate;
            }
            set
            {
                this.Speech.Rate = value;
            }
        }

        public int Volume
        {
            get
            {
                return this.Speech.Volume;
            }
            set
            {
                this.Speech.Volume = value;
            }
        }

        public ISpeakVoice Speech
        {
            get
            {
                return this.speech;
            }
            set
            {
                this.speech = value;
            }
        }

        public void Speak(string str)
        {
            this.Speech.Speak(str);
        }
    }
}
