/*
 * Gives SpeakVoiceBase the path of the x64 copy of the speech interop assembly and the SpeechLib
 * type names, so speech loads from the 64-bit copy.
 */
namespace Weighing
{
    public class SpeakVoice64 : SpeakVoiceBase, ISpeakVoice
    {
        public SpeakVoice64() : base(new SpeechVoiceModel { 
            AssemblyName = "WeighingComm\\SpVoice\\x64\\Interop.SpeechLib.dll",
            ClassName = "SpeechLib.SpVoiceClass",
            SpeechVoiceSpeakFlags = "SpeechLib.SpeechVoiceSpeakFlags"
        })
        {
        }
    }
}
