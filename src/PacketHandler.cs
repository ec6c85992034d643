public sealed class PacketHandler : ScaleDevice {
    public PacketHandler(System.Data.DataRow row) : base(row) {
    }
    public override void OnFrameReceived(byte[] data) {
        System.Collections.Generic.List<byte> current;
        int i;
        byte value;
        int j;
        System.Collections.Generic.List<byte[]> frames;
        byte count;
        string logLine = System.DateTime.Now.ToString(StringResources.GetString(1031702653)) + System.BitConverter.ToString(data).Replace('-', ' ');
        NLog.LogManager.GetLogger(StringResources.GetString(1031702616)).Trace(logLine);
        frames = new System.Collections.Generic.List<byte[]>();
        current = new System.Collections.Generic.List<byte>();
        // A frame runs from a 255 byte to the next 238 byte. A new 255 drops any unfinished bytes,
        // and bytes before the first 255 never form a frame.
        for (i = 0; i < data.Length; i++) {
            value = data[i];
            if (value == 255 && current.Count > 0) {
                current = new System.Collections.Generic.List<byte>();
            }
            current.Add(value);
            if (value == 238 && current.Count > 1 && current[0] == 255) {
                frames.Add(current.ToArray());
                current = new System.Collections.Generic.List<byte>();
            }
        }
        foreach (byte[] frame in frames) {
            if (frame.Length < 4) {
                Weighing.LogHelper.Track(StringResources.GetString(1031787636) + frame.Length.ToString());
            } else {
                // Byte 5 is only read when the frame is long enough to hold it. Its value is both
                // how many replies are sent and the one byte each reply holds.
                if (frame[2] == 1 && frame.Length > 5) {
                    count = frame[5];
                    for (j = 0; j < count; j++) {
                        currentState.Append(new byte[] { count });
                    }
                    ProcessStateChange();
                }
            }
        }
    }
}
