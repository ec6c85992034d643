/*
 * Gives SpeakVoiceBase the path of the x86 copy of the speech interop assembly and the SpeechLib
 * type names, so speech loads from the 32-bit copy.
 */
namespace Weighing
{
    public class SpeakVoice32 : SpeakVoiceBase, ISpeakVoice
    {
        public SpeakVoice32() : base(new SpeechVoiceModel { 
            AssemblyName = "WeighingComm\\SpVoice\\x86\\Interop.SpeechLib.dll",
            ClassName = "SpeechLib.SpVoiceClass",
            SpeechVoiceSpeakFlags = "SpeechLib.SpeechVoiceSpeakFlags"
        })
        {
        }
    }
}
