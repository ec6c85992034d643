/*
 * Settings for voice prompts and a WebSocket link: four prompt texts with defaults, a URL, a
 * server port, and three integer values for interval, quantity and delay. Each property is
 * persisted under the key given in its Option attribute.
 */
using Weighing;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    public class VoiceModel : SettingModel
    {
        [Option("WebSocketUrl")]
        public string WebSocketUrl { get; set; }
        [Option("VoiceStr1")]
        public string VoiceStr1 { get; set; } = "司机请到卸货区";
        [Option("VoiceStr2")]
        public string VoiceStr2 { get; set; } = "司机请到卸货区卸货";
        [Option("VoiceStr3")]
        public string VoiceStr3 { get; set; } = "语音播报3";
        [Option("VoiceStr4")]
        public string VoiceStr4 { get; set; } = "请安检入场";
        [Option("WebSocketServerPort")]
        public int WebSocketServerPort { get; set; } = 1688;
        [Option("VoiceInterval")]
        public int VoiceInterval { get; set; } = 5;
        [Option("VoiceQty")]
        public int VoiceQty { get; set; } = 1;
        [Option("VoiceDelay")]
        public int VoiceDelay { get; set; } = 3;

    }
}
