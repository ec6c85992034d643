// Stand-in for ffmpeg.exe, the outside video encoder that Main.Transcoding starts as
// "ffmpeg.exe -i <in> ... <out>". The camera stand-ins record no real video, so nothing is
// re-encoded: <out> is written from <in> as it is, and the exit code is 0 (1 when it can't be).
using System;
using System.IO;

namespace FFmpeg
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int input = Array.IndexOf(args, "-i") + 1;
            if (input < 1 || input >= args.Length - 1)
            {
                Console.Error.WriteLine("usage: ffmpeg -i <input> [options] <output>");
                return 1;
            }
            try
            {
                File.Copy(args[input], args[args.Length - 1], true);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
